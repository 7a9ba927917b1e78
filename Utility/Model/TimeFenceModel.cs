/*
 * Extends BaseFenceModel with a SelectFence that holds its time-fence rows.
 */
namespace Utility.Model
{
    public class TimeFenceModel : BaseFenceModel
    {
        public SelectFenceModel SelectFence { get; set; }
    }
}
