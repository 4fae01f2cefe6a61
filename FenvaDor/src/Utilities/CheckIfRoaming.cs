using FenvaDor.Model.Entities;
using FenvaDor.Singletons;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenvaDor.Utilities
{
    /**
    * Class to check if the user is potentially roaming
    **/
    public class CheckIfRoaming
    {
        public static bool IsRoamingLocation(GEOLocation pickupLocation, List<GEOLocation> homeSystemBoundries)
        {
            //Result is true if no boundries exist
            if (homeSystemBoundries == null)
            {
                return true;
            }

            //Set the default location
            if (pickupLocation == null)
            {
                if (Device.Instance.UserSelectedLocation != null)
                {
                    pickupLocation = Device.Instance.UserSelectedLocation;
                }
                else
                {
                    pickupLocation = Device.Instance.LastKnownLocation;
                }
            }

            //Create a number of iterations container for testing
            int numberOfIterations = homeSystemBoundries.Count() - 1;

            //Temporary storage for testing
            int j = numberOfIterations - 1;

            //Start with a result of no crossings.
            bool isRoaming = true;
            for (int i = 0; i < numberOfIterations; ++i)
            {
                // The strict and non-strict comparisons count a vertex on the pickup's longitude
                // once, and guarantee the two longitudes differ before the division below.
                if ((homeSystemBoundries[i].Longitude < pickupLocation.Longitude && homeSystemBoundries[j].Longitude >= pickupLocation.Longitude) ||
                   (homeSystemBoundries[j].Longitude < pickupLocation.Longitude && homeSystemBoundries[i].Longitude >= pickupLocation.Longitude))
                {
                    // Example: an edge from (lat 0, lon 0) to (lat 10, lon 10) with pickup
                    // longitude 5 is crossed at latitude 5.
                    if (homeSystemBoundries[i].Latitude + (pickupLocation.Longitude - homeSystemBoundries[i].Longitude) / (homeSystemBoundries[j].Longitude - homeSystemBoundries[i].Longitude) * (homeSystemBoundries[j].Latitude - homeSystemBoundries[i].Latitude) < pickupLocation.Latitude)
                    {
                        // Each crossing flips the result, so an odd count means inside and not
                        // roaming.
                        isRoaming = !isRoaming;
                    }
                }
                j = i;
            }

            return isRoaming;
        }
    }
}
