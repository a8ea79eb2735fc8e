// Stand-in for the HTSS traffic simulator (HTSS_FREEWAY_111.exe), which can't be had.
// It is not a traffic simulation: it reads the deck htss.txt in the working folder and computes a
// simple deterministic result per link (610, and 611 when present), written to Htssout.txt in the
// token layout FrmComplicatedAnalysis.RunEXE reads: output flow at "LINK STATISTICS" +24 (611: +62),
// and link, free speed, mean speed, U at "AVERAGE SPEED" +17..+20 (611: +21..+24).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace HTSS_FREEWAY_111
{
    internal class Link
    {
        public string Id;
        public double Lanes, LengthKm, CapPerLane, FreeSpeed;
        public List<double[]> Periods = new List<double[]>();   // period, flow, car, bus, truck, semi, trailer
    }

    internal static class Program
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static readonly string[] Classes = { "CAR", "BUS", "TRUCK", "SEMI", "TRAILER" };

        private static int Main()
        {
            File.Delete("Htssout.txt");   // no stale results if this run fails
            if (!File.Exists("htss.txt"))
            {
                Console.WriteLine("HTSS_FREEWAY_111: error: htss.txt not found in " + Directory.GetCurrentDirectory());
                return 1;
            }
            try
            {
                string report = Run(File.ReadAllLines("htss.txt"));
                Console.WriteLine(report);
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine("HTSS_FREEWAY_111: error: bad deck htss.txt: " + ex.Message);
                return 1;
            }
        }

        private static double Num(string s)
        {
            return double.Parse(s, NumberStyles.Float, Inv);
        }

        private static string F(double v, string format)
        {
            return v.ToString(format, Inv);
        }

        private static string Run(string[] deck)
        {
            List<string[]> rows = deck.Select(l => l.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries)).Where(t => t.Length > 0).ToList();
            if (rows.Count == 0 || rows[0][0] != "HTSS_FREEWAY_111")
            {
                throw new FormatException("line 1 is not 'HTSS_FREEWAY_111 <name>'");
            }
            string name = string.Join(" ", rows[0].Skip(1));
            double[] setup = null;
            List<Link> links = new List<Link>();
            bool flows = false;
            foreach (string[] t in rows.Skip(1))
            {
                if (t[0] == "1000")
                {
                    setup = t.Skip(1).Take(6).Select(Num).ToArray();
                }
                else if (t[0] == "2000")
                {
                    links.Add(new Link { Id = t[1], Lanes = Num(t[2]), LengthKm = Num(t[3]), FreeSpeed = Num(t[8]), CapPerLane = Num(t[10]) });
                }
                else if (t[0] == "5555")
                {
                    flows = true;
                }
                else if (flows)
                {
                    Link link = links.FirstOrDefault(k => k.Id == t[0]);
                    if (link == null)
                    {
                        throw new FormatException("flow line for unknown link " + t[0]);
                    }
                    link.Periods.Add(new[] { 2, 3, 4, 5, 6, 7, 8 }.Select(i => Num(t[i])).ToArray());
                }
            }
            if (setup == null || setup.Length < 6 || links.Count == 0 || links.Any(k => k.Periods.Count == 0))
            {
                throw new FormatException("needs a 1000 line, 2000 lines and period flows after 5555 for each link");
            }

            StringBuilder stats = new StringBuilder();
            StringBuilder speeds = new StringBuilder();
            List<double[]> used0 = null;
            for (int n = 0; n < links.Count; n++)
            {
                Link k = links[n];
                if (k.Lanes <= 0 || k.CapPerLane <= 0 || k.FreeSpeed <= 0 || k.LengthKm <= 0)
                {
                    throw new FormatException("link " + k.Id + " needs positive lanes, length, free speed and capacity");
                }
                List<double[]> used = k.Periods.Where(p => p[0] > 1).ToList();
                if (used.Count == 0)
                {
                    used = k.Periods;
                }
                used0 = used0 ?? used;
                double q = used.Average(p => p[1]);
                double c = k.Lanes * k.CapPerLane;
                double output = Math.Round(Math.Min(q, c), MidpointRounding.AwayFromZero);
                double x = q / c;
                double v = q <= c ? k.FreeSpeed * (1 - 0.3 * x * x) : 0.7 * k.FreeSpeed * c / q;
                double density = output / v;
                double tt = k.LengthKm / v * 3600;
                double vkt = output * k.LengthKm;
                List<string> row = new List<string>
                {
                    k.Id, F(n + 1, "0"), F(n + 2, "0"), F(output, "0"), F(q, "0.0"), F(k.Lanes, "0"), F(k.LengthKm, "0.000"),
                    F(c, "0"), F(x, "0.000"), F(k.FreeSpeed, "0.0"), F(v, "0.0"), F(v / k.FreeSpeed, "0.00"),
                    F(density, "0.0"), F(density / k.Lanes, "0.0"), F(tt, "0.0"), F(tt - k.LengthKm / k.FreeSpeed * 3600, "0.0"),
                    F(vkt, "0.0"), F(vkt / v, "0.00")
                };
                for (int j = 0; j < Classes.Length; j++)
                {
                    double inClass = used.Average(p => p[1] * p[2 + j] / 100);
                    double share = q > 0 ? inClass / q : used.Average(p => p[2 + j]) / 100;
                    row.Add(F(100 * share, "0.0"));
                    row.Add(F(inClass, "0.0"));
                    row.Add(F(output * share, "0.0"));
                    row.Add(F(output * share * k.LengthKm, "0.0"));
                }
                stats.AppendLine(string.Join(" ", row));
                speeds.AppendLine(string.Join(" ", k.Id, F(k.FreeSpeed, "0.0"), F(v, "0.0"), F(v / k.FreeSpeed, "0.00")));
            }

            StringBuilder o = new StringBuilder();
            o.AppendLine("HTSS_FREEWAY_111 stand-in, not a traffic simulation. Deck title: " + name);
            o.AppendLine("RUNS " + F(setup[0], "0") + " PERIODS " + F(setup[1], "0") + " WARM-UP " + F(setup[2], "0.##") + " S PERIOD " + F(setup[3], "0.##") + " S");
            o.AppendLine();
            o.AppendLine("LINK STATISTICS");
            // 20 header tokens for 38 row tokens: FROM-TO, TT-DELAY_S and VKT-VHT name 2 columns each; each class names 4 columns
            o.AppendLine("LINK FROM-TO OUT_VPH IN_VPH LANES LEN_KM CAP_VPH VC VF_KPH V_KPH U DENS_VPKM DENS_LANE TT-DELAY_S VKT-VHT");
            o.AppendLine(string.Join(" ", Classes.Select(s => s + "_PCT-IN-OUT-VKT")));
            o.Append(stats);
            o.AppendLine();
            o.AppendLine("AVERAGE SPEED");
            string warm = used0.Count < links[0].Periods.Count ? "AFTER" : "NO";
            o.AppendLine("MEAN OVER PERIODS " + F(used0.Min(p => p[0]), "0") + " TO " + F(used0.Max(p => p[0]), "0") + " " + warm + " WARM-UP IN KM PER H");
            o.AppendLine("LINK VF V U");
            o.Append(speeds);
            File.WriteAllText("Htssout.txt", o.ToString());
            return "HTSS_FREEWAY_111: " + links.Count + " link" + (links.Count == 1 ? "" : "s") + " simulated, results in Htssout.txt";
        }
    }
}
