/*
 * Converts latitude and longitude in degrees into grid northing and easting on an ellipsoid picked
 * by index from two parallel tables. LatLon_To_zoneNo chooses a 6-degree zone, including the
 * Norway and Svalbard exceptions, or returns -1 beyond 84°N or 80°S. LatLon_To_UTM then projects
 * either with a transverse Mercator series about that zone's central meridian or, for -1, with a
 * polar stereographic formula. The two-argument overload reads the zone held in UTM_zone_No. Both
 * overloads return a two-element array, northing first and easting second.
 */
namespace ARESII_Data_Transfer
{
    using System;

    internal class UTM
    {
        /// <summary>
        /// Inverse flattening per ellipsoid, indexed in step with ellipsoid_a; both are read at
        /// Ellipsoid_Name_index, so an entry added to one table needs its partner at the same
        /// position.
        /// </summary>
        private double[] ellipsoid_inverse_f = new double[] { 
            299.3249646, 298.249997276158, 298.25, 298.257, 299.1528128, 299.1528128, 299.1528, 294.260676369265, 294.978698213898, 294.978697164675, 
            293.465, 293.466307655636, 293.465, 293.4663077, 293.466021293627, 293.466, 300.0, 300.8017, 300.8017, 300.8017255, 
            300.8017, 300.801698010257, 300.801695730853, 300.8017, 300.801694777354, 300.801700097124, 300.80170120309, 300.815895223234, 300.8017, 298.3, 
            298.299993265267, 298.247167427, 298.25, 298.257222101, 296.959263, 297.0, 298.3, 296.999993993204, 298.246998807038, 
            297.0, 298.3, 299.324965463529, 300.8017, 298.3, 298.25, 308.6409971, 298.249997276158, 294.73, 296.0, 298.3, 
            298.25, 298.259999775532, 298.257223563, 298.257
         };
        /// <summary>
        /// Semi-major axis in metres per ellipsoid, indexed in step with ellipsoid_inverse_f.
        /// </summary>
        private double[] ellipsoid_a = new double[] { 
            6377563.396, 6378160.0, 6378160.0, 6378135.0, 6377397.155, 6377483.865, 6377492.0176, 6378293.64520876, 6378206.4, 6378450.0475489, 
            6378249.145, 6378306.3696, 6378249.145, 6378249.145, 6378249.2, 6378300.789, 6377019.27, 6377276.345, 6377298.556, 6377299.151, 
            6377295.664, 6377276.345, 6377298.556, 6377304.063, 6377301.243, 6377304.063, 6377295.664, 6377309.613, 6377298.556, 6378150.0, 
            6378155.0, 6378160.0, 6378160.0, 6378137.0, 6378388.0, 6378388.0, 6378200.0, 6378270.0, 6378160.0, 
            6378388.0, 6378245.0, 6377340.189, 6377304.063, 6378155.0, 6378145.0, 6376523.0, 6378160.0, 6378298.3, 6378300.0, 6378165.0, 
            6378145.0, 6378135.0, 6378137.0, 6378140.0
         };
        /// <summary>
        /// Index into both ellipsoid tables; 52 selects a = 6378137.0 with 1/f =
        /// 298.257223563.
        /// </summary>
        public int Ellipsoid_Name_index = 52;
        /// <summary>
        /// Zone used by the two-argument LatLon_To_UTM; it holds int.MaxValue until something
        /// assigns it.
        /// </summary>
        public int UTM_zone_No = int.MaxValue;
        /// <summary>
        /// Scale factor on the central meridian, applied to every term of the transverse Mercator
        /// series.
        /// </summary>
        private const double k0 = 0.9996;
        /// <summary>
        /// Scale factor at the pole, used only in the polar stereographic branch.
        /// </summary>
        private const double k0_ups = 0.994;
        /// <summary>
        /// Central meridian in degrees, e.g. zone 1 gives -177, zone 31 gives 3 and zone 32 gives
        /// 9; -1 is the polar marker and is passed back as -1.0.
        /// </summary>
        public double Longitude_of_Origin(int zoneNo)
        {
            if (zoneNo == -1)
            {
                return -1.0;
            }
            return ((zoneNo - 1) * 6) + 3 - 180;
        }

        public int LatLon_To_zoneNo(double Lat, double Lon)
        {
            // Outside this band the polar branch of LatLon_To_UTM is used, signalled by -1.
            if ((Lat > 84.0) || (Lat < -80.0))
            {
                return -1;
            }
            // Ceiling gives 1-based zones, e.g. Lon = 10 gives 190 / 6 = 31.67, so zone 32.
            int zone = (int)Math.Ceiling((180.0 + Lon) / 6.0);
            // A longitude exactly on a zone edge goes to the eastern zone: Lon = 0 gives
            // ceiling(30) = 30, and 30 * 6 - 180 = 0, so the zone becomes 31; Lon = -180 gives 0,
            // then 1.
            if (((zone * 6) - 180) == Lon)
            {
                zone++;
            }
            // Between 56°N and 64°N, zone 31 east of 3°E moves into zone 32, since 9 - Lon <= 6
            // means Lon >= 3; e.g. Lat 60, Lon 4 gives 32.
            if (((Lat >= 56.0) && (Lat <= 64.0)) && ((zone == 31) && ((this.Longitude_of_Origin(32) - Lon) <= 6.0)))
            {
                zone = 32;
            }
            // Between 72°N and 84°N, zones 32, 34 and 36 are split at their central meridian
            // between their neighbours; e.g. Lat 78, Lon 10 is zone 32, and 10 - 9 >= 0 gives 33.
            // Each reassigned zone is odd, so no later test in this block matches it again.
            if ((Lat >= 72.0) && (Lat <= 84.0))
            {
                if (zone == 32)
                {
                    if ((Lon - this.Longitude_of_Origin(32)) < 0.0)
                    {
                        zone = 31;
                    }
                    else
                    {
                        zone = 33;
                    }
                }
                if (zone == 34)
                {
                    if ((Lon - this.Longitude_of_Origin(34)) < 0.0)
                    {
                        zone = 33;
                    }
                    else
                    {
                        zone = 35;
                    }
                }
                if (zone == 36)
                {
                    if ((Lon - this.Longitude_of_Origin(36)) < 0.0)
                    {
                        zone = 35;
                    }
                    else
                    {
                        zone = 37;
                    }
                }
            }
            return zone;
        }

        public double[] LatLon_To_UTM(double Lat, double Lon, int zoneNo)
        {
            double latRad = (Lat * Math.PI) / 180.0;
            double lonRad = (Lon * Math.PI) / 180.0;
            double[] result = new double[] { -1.0, -1.0 };
            double semiMajor = this.ellipsoid_a[this.Ellipsoid_Name_index];
            double flattening = 1.0 / this.ellipsoid_inverse_f[this.Ellipsoid_Name_index];
            // First eccentricity squared, e² = f(2 - f); index 52 gives about 0.00669438.
            double eccSquared = flattening * (2.0 - flattening);
            double cosLat = Math.Cos(latRad);
            double sinLat = Math.Sin(latRad);
            if (zoneNo == -1)
            {
                // For the south pole, latitude and its sine both take the mirrored northern value,
                // so rho is computed as for the north.
                if (latRad < 0.0)
                {
                    latRad = Math.Abs(latRad);
                    sinLat = -sinLat;
                }
                double ecc = Math.Sqrt(eccSquared);
                // Constant of the polar stereographic projection; rho below is the distance from
                // the pole and is zero at the pole, where the tangent factor is tan(0).
                double polarScale = ((2.0 * semiMajor) / Math.Pow(1.0 - eccSquared, 0.5)) * Math.Pow((1.0 - ecc) / (1.0 + ecc), ecc / 2.0);
                double rho = ((k0_ups * polarScale) * Math.Pow((1.0 + (ecc * sinLat)) / (1.0 - (ecc * sinLat)), ecc / 2.0)) * Math.Tan((Math.PI / 4.0) - (latRad / 2.0));
                // Both axes use a 2,000,000 false origin; only the sign of the cosine term differs
                // between the two poles.
                if (Lat > 0.0)
                {
                    result[0] = 2000000.0 - (rho * Math.Cos(lonRad));
                }
                else
                {
                    result[0] = 2000000.0 + (rho * Math.Cos(lonRad));
                }
                result[1] = 2000000.0 + (rho * Math.Sin(lonRad));
                return result;
            }
            // Longitude becomes relative to the zone's central meridian, so it stays small inside
            // a zone and the power series below converges.
            lonRad -= ((this.Longitude_of_Origin(zoneNo) * Math.PI) / 180.0);
            double ep2 = eccSquared / (1.0 - eccSquared);
            double ep4 = ep2 * ep2;
            double ep6 = ep4 * ep2;
            double ep8 = ep6 * ep2;
            // Third flattening n, used only by the meridian arc coefficients arcA to arcE.
            double n1 = flattening / (2.0 - flattening);
            double n2 = n1 * n1;
            double n3 = n2 * n1;
            double n4 = n3 * n1;
            double n5 = n4 * n1;
            double cos2 = cosLat * cosLat;
            double cos4 = cos2 * cos2;
            double cos6 = cos4 * cos2;
            double cos8 = cos6 * cos2;
            double sin2 = sinLat * sinLat;
            double sin4 = sin2 * sin2;
            double sin6 = sin4 * sin2;
            double tan2 = sin2 / cos2;
            double tan4 = sin4 / cos4;
            double tan6 = sin6 / cos6;
            // a(1 - e²) / (1 - e² sin²)^1.5 is the meridional radius, and multiplying by 1 + e'²
            // cos² turns it into the prime vertical radius a / sqrt(1 - e² sin²).
            double nu = ((semiMajor * (1.0 - eccSquared)) / Math.Pow(1.0 - (eccSquared * sin2), 1.5)) * (1.0 + (ep2 * cos2));
            double arcA = semiMajor * (((1.0 - n1) + (1.25 * (n2 - n3))) + (1.265625 * (n4 - n5)));
            double arcB = (1.5 * semiMajor) * (((n1 - n2) + (0.875 * (n3 - n4))) + (0.859375 * n5));
            double arcC = (0.9375 * semiMajor) * ((n2 - n3) + (0.75 * (n4 - n5)));
            double arcD = (0.7291666666666666 * semiMajor) * ((n3 - n4) + (0.6875 * n5));
            double arcE = (0.615234375 * semiMajor) * (n4 - n5);
            // Meridian arc length from the equator, already scaled by k0, which is the northing on
            // the central meridian.
            double meridianArc = ((((((arcA * latRad) - (arcB * Math.Sin(2.0 * latRad))) + (arcC * Math.Sin(4.0 * latRad))) - (arcD * Math.Sin(6.0 * latRad))) + (arcE * Math.Sin(8.0 * latRad))) * k0);
            // north2 to north8 and east1 to east7 are Taylor coefficients in powers of lonRad,
            // where ep2 * cos2 is the η² term.
            double north2 = (((nu * sinLat) * cosLat) * k0) / 2.0;
            double north4 = (((((nu * sinLat) * cos2) * cosLat) * k0) / 24.0) * (((5.0 - tan2) + ((9.0 * ep2) * cos2)) + ((4.0 * ep4) * cos4));
            double north6 = (((((nu * sinLat) * cos4) * cosLat) * k0) / 720.0) * ((((((((((61.0 - (58.0 * tan2)) + tan4) + ((270.0 * ep2) * cos2)) - (((330.0 * tan2) * ep2) * cos2)) + ((445.0 * ep4) * cos4)) + ((324.0 * ep6) * cos6)) - (((680.0 * tan2) * ep4) * cos4)) + ((88.0 * ep8) * cos8)) - (((600.0 * tan2) * ep6) * cos6)) - (((192.0 * tan2) * ep8) * cos8));
            double north8 = (((((nu * sinLat) * cos6) * cosLat) * k0) / 40320.0) * (((1385.0 - (3111.0 * tan2)) + (543.0 * tan4)) - tan6);
            double east1 = (nu * cosLat) * k0;
            double east3 = ((((nu * cos2) * cosLat) * k0) / 6.0) * ((1.0 - tan2) + (ep2 * cos2));
            double east5 = ((((nu * cos4) * cosLat) * k0) / 120.0) * ((((((((5.0 - (18.0 * tan2)) + tan4) + ((14.0 * ep2) * cos2)) - (((58.0 * tan2) * ep2) * cos2)) + ((13.0 * ep4) * cos4)) + ((4.0 * ep6) * cos6)) - (((64.0 * tan2) * ep4) * cos4)) - (((24.0 * tan2) * ep6) * cos6));
            double east7 = ((((nu * cos6) * cosLat) * k0) / 5040.0) * (((61.0 - (479.0 * tan2)) + (179.0 * tan4)) - tan6);
            result[0] = (((meridianArc + (Math.Pow(lonRad, 2.0) * north2)) + (Math.Pow(lonRad, 4.0) * north4)) + (Math.Pow(lonRad, 6.0) * north6)) + (Math.Pow(lonRad, 8.0) * north8);
            result[1] = (((500000.0 + (lonRad * east1)) + (Math.Pow(lonRad, 3.0) * east3)) + (Math.Pow(lonRad, 5.0) * east5)) + (Math.Pow(lonRad, 7.0) * east7);
            // Southern latitudes give a negative northing, which is shifted by 10,000,000 so grid
            // values stay positive.
            if (result[0] < 0.0)
            {
                result[0] += 10000000.0;
            }
            return result;
        }

        /// <summary>
        /// Converts using the zone stored in UTM_zone_No; with -1 there, the polar branch is taken.
        /// </summary>
        public double[] LatLon_To_UTM(double Lat, double Lon)
        {
            return this.LatLon_To_UTM(Lat, Lon, this.UTM_zone_No);
        }
    }
}
