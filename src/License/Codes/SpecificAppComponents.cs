namespace License
{
    /// <summary>
    /// application name
    /// </summary>
    public class AppName : AppComponent
    {
    }

    /// <summary>
    /// application name
    /// </summary>
    public class ZWTraffic : AppName
    {
        /// <summary>
        /// to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // ToString is the registry key name, so changing it moves where this app's license and
            // path are read from.
            return "ZWTraffic";
        }

        public override string GetHash()
        {
            // GetHash supplies the app's part of the code. App letters are unique only among
            // AppName types.
            return "D";
        }
    }

    /// <summary>
    /// application name
    /// </summary>
    public class ZWNesting : AppName
    {
        /// <summary>
        /// to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "ZWNesting";
        }

        public override string GetHash()
        {
            return "N";
        }
    }

    /// <summary>
    /// application name
    /// </summary>
    public class ZWTextile : AppName
    {
        /// <summary>
        /// to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "ZWTextile";
        }

        public override string GetHash()
        {
            return "L";
        }
    }

    /// <summary>
    /// application name
    /// </summary>
    public class ZWToolbox : AppName
    {
        /// <summary>
        /// to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "ZWToolbox";
        }

        public override string GetHash()
        {
            // T is also LicTest's hash.
            return "T";
        }
    }

    /// <summary>
    /// application name
    /// </summary>
    public class ZWMetric : AppName
    {
        /// <summary>
        /// to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "ZWMetric";
        }

        public override string GetHash()
        {
            // P is also ZWTextilePlot's hash.
            return "P";
        }
    }

    /// <summary>
    /// application name
    /// </summary>
    public class ZWBlocks : AppName
    {
        /// <summary>
        /// to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "ZWBlocks";
        }

        public override string GetHash()
        {
            return "B";
        }
    }

    /// <summary>
    /// application name
    /// </summary>
    public class ZWGeo : AppName
    {
        /// <summary>
        /// to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "ZWGeo";
        }

        public override string GetHash()
        {
            // E is also LicEdu's hash.
            return "E";
        }
    }

    /// <summary>
    /// K is also LicCommercial's hash.
    /// </summary>
    public class ZWDrill : AppName
    {
        /// <summary>
        /// to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "ZWDrill";
        }

        public override string GetHash()
        {
            return "K";
        }
    }

    /// <summary>
    /// application name
    /// </summary>
    public class ZWDraft : AppName
    {
        /// <summary>
        /// to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "ZWDraft";
        }

        public override string GetHash()
        {
            return "W";
        }
    }

    /// <summary>
    /// application name
    /// </summary>
    public class ZWGroupManager : AppName
    {
        /// <summary>
        /// to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The space in this name carries into the registry key name.
            return "Group Manager";
        }

        public override string GetHash()
        {
            // R is also LicReseller's hash.
            return "R";
        }
    }

    /// <summary>
    /// application name
    /// </summary>
    public class ZWBlockManager : AppName
    {
        /// <summary>
        /// to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The space in this name carries into the registry key name.
            return "Block Manager";
        }

        public override string GetHash()
        {
            return "M";
        }
    }

    /// <summary>
    /// version abstract
    /// </summary>
    public class AppVer : AppComponent
    {
    }

    /// <summary>
    /// application version 2018
    /// </summary>
    public class Ver2018 : AppVer
    {
        /// <summary>
        /// to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Display text and registry key use all four digits of the year.
            return "2018";
        }

        public override string GetHash()
        {
            // The hash uses only the last two digits of the year.
            return "18";
        }
    }

    /// <summary>
    /// application version 2019
    /// </summary>
    public class Ver2019 : AppVer
    {
        /// <summary>
        /// to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "2019";
        }

        public override string GetHash()
        {
            return "19";
        }
    }

    /// <summary>
    /// application version 2020
    /// </summary>
    public class Ver2020 : AppVer
    {
        /// <summary>
        /// to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "2020";
        }

        public override string GetHash()
        {
            return "20";
        }
    }

    /// <summary>
    /// application version 2021
    /// </summary>
    public class Ver2021 : AppVer
    {
        /// <summary>
        /// to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "2021";
        }

        public override string GetHash()
        {
            return "21";
        }
    }
}
