using System;
using System.Data;

namespace MitaRen.Services
{
    /// <summary>A point and the distance (km) around it.</summary>
    public class Position
    {
        public decimal Lat { get; set; }
        public decimal Long { get; set; }
        public decimal? DistanceKilos { get; set; }
    }

    public static class LocationService
    {
        /// <summary>
        /// The rows of points (columns Lat and Long) that lie within position.DistanceKilos km of the position
        /// (great-circle distance); rows without a location are left out. Without a distance every located row is kept.
        /// </summary>
        public static DataTable GetPointsInDistance(DataTable points, Position position)
        {
            var result = points.Clone();
            foreach (DataRow row in points.Rows)
            {
                if (row.IsNull("Lat") || row.IsNull("Long")) continue;
                double distance = DistanceKm((double)position.Lat, (double)position.Long, Convert.ToDouble(row["Lat"]), Convert.ToDouble(row["Long"]));
                if (position.DistanceKilos == null || distance <= (double)position.DistanceKilos.Value) result.ImportRow(row);
            }
            return result;
        }

        static double DistanceKm(double lat1, double long1, double lat2, double long2)
        {
            double rad = Math.PI / 180;
            double a = Math.Pow(Math.Sin((lat2 - lat1) * rad / 2), 2)
                + Math.Cos(lat1 * rad) * Math.Cos(lat2 * rad) * Math.Pow(Math.Sin((long2 - long1) * rad / 2), 2);
            return 6371 * 2 * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }
    }
}
