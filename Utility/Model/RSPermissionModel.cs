/*
 * Pairs a display name with an RSPermission value; Name is not declared here, so it comes from
 * IDModel.
 */
using Utility.Enums;

namespace Utility.Model
{
    public class RSPermissionModel : IDModel
    {
        public RSPermissionModel(string name, RSPermission _rsPermission)
        {
            Name = name;
            RSPermission = _rsPermission;
        }

        public RSPermission RSPermission { get; set; }
    }
}
