// Stand-in for Infralution's licensing library (FormWelcome's trial and licence check), which no
// registry serves. No key can be made or checked here, so GetLicense always refuses. The evaluation
// monitor keeps, for the user, the first and the latest day the product was used.
using System;
using System.Globalization;
using System.IO;

namespace Infralution.Licensing
{
    class EncryptedLicenseProvider
    {
        public EncryptedLicense GetLicense(string licenseParameters, string licenseFile)
        {
            return null;
        }
    }

    public class EvaluationMonitor
    {
        private const string DAY_FORMAT = "yyyy-MM-dd";
        private int daysInUse;

        public EvaluationMonitor(string productId)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Infralution");
            string file = Path.Combine(folder, productId + ".eval");
            DateTime first = DateTime.Today, last = DateTime.Today;
            if (File.Exists(file))
            {
                string[] days = File.ReadAllLines(file);
                first = DateTime.ParseExact(days[0], DAY_FORMAT, CultureInfo.InvariantCulture);
                last = DateTime.ParseExact(days[1], DAY_FORMAT, CultureInfo.InvariantCulture);
                if (DateTime.Today > last)
                    last = DateTime.Today;
            }
            Directory.CreateDirectory(folder);
            File.WriteAllLines(file, new string[] { first.ToString(DAY_FORMAT, CultureInfo.InvariantCulture), last.ToString(DAY_FORMAT, CultureInfo.InvariantCulture) });
            daysInUse = (last - first).Days + 1;
        }

        public int DaysInUse
        {
            get { return daysInUse; }
        }
    }
}
