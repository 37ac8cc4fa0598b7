/*
 * Paged doctor search by speciality, department, branch, organisation or doctor code, which also
 * carries the searcher's coordinates and a UseLocation flag.
 */
namespace MitaRen.Models
{
    public class DoctorsSearchViewModel
    {
        public string DoctorSpeciality { get; set; }
        public string ClinicDept_Code { get; set; }
        public long? Branch_ID { get; set; }
        public long? Org_ID { get; set; }
        public string Doctor_Code { get; set; }
        /// <summary>
        /// Long and Lat are not nullable, so a coordinate left out of the body binds as 0.
        /// </summary>
        public decimal Long { get; set; }
        public decimal Lat { get; set; }
        /// <summary>
        /// Only DistanceKilos is copied into position; DocDistanceKilos is not.
        /// </summary>
        public decimal? DistanceKilos { get; set; }
        public decimal? DocDistanceKilos { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public bool UseLocation { get; set; }
        /// <summary>The searcher's point (Lat, Long) and the distance in km (DistanceKilos) the doctors must lie within.</summary>
        public MitaRen.Services.Position position => new MitaRen.Services.Position { Lat = Lat, Long = Long, DistanceKilos = DistanceKilos };
    }
}
