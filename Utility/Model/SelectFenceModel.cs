/*
 * Wraps the array of time-fence rows, which is null until assigned.
 */
namespace Utility.Model
{
    public class SelectFenceModel
    {
        public TimeFenceRow[] TimeFenceRows { get; set; }
    }
}
