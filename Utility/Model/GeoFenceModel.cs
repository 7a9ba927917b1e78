/*
 * Describes a fence job built on BaseFenceModel: an array of rows, each a named latitude/longitude
 * point with a radius, a unit code and a fence string, plus in and out deploy delay values. The
 * model also records how a job has been applied.
 */
using Utility.Helper;

namespace Utility.Model
{
    public class GeoFenceModel : BaseFenceModel
    {
        public GeoFenceModel():base()
        {
            // The base constructor runs first, then the applied state is set to None; Fence stays
            // null until assigned.
            jobAppliedType = JobAppliedType.None;
        }
        /// <summary>
        /// fence
        /// </summary>
        public GeoFenceRows[] Fence { get; set; }

        public double FenceJobInDeployDelay { get; set; }

        public double FenceJobOutDeployDelay { get; set; }

        public JobAppliedType jobAppliedType { get; set; }
    }

    public class GeoFenceRows
    {

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Latitude
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// Longitude
        /// </summary>
        public double Longitude { get; set; }

        /// <summary>
        /// Radius
        /// </summary>
        public double Radius { get; set; }

        /// <summary>
        /// GeoFenceUnit
        /// </summary>
        public int GeoFenceUnit { get; set; }

        /// <summary>
        /// Fence
        /// </summary>
        public string Fence { get; set; }

    }
}
