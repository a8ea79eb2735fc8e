/*
 * A chain of independent calculations. vfs turns a speed limit into a base speed, and vf may cap
 * that speed by a curve-radius limit. qMax maps vf to a maximum flow. q15, pm2, em and q15e build
 * an adjusted 15-minute flow. v reads a speed off per-ten speed-flow curves, and u compares it
 * with the limit. vc and los turn the flow ratio and speed gap into a two-part code. The methods
 * keep no state, so callers must feed each result into the next step themselves.
 */
using System;

namespace FREEWAY
{
    public class Formula
    {
        /// <summary>
        /// Single shared instance. The private constructor prevents other instances, so callers go
        /// through Instance.
        /// </summary>
        private static readonly Formula _instance = new Formula();

        private Formula() { }

        public static Formula Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Linear in the limit: a speed limit of 100 gives 0.9*100+19 = 109.
        /// </summary>
        public double vfs(double speedLimit)
        {
            return 0.9 * speedLimit + 19;
        }

        /// <summary>
        /// With a single curve selected and a radius under 900, it takes the positive root of
        /// a*x^2+b*x+c=0, rounds it, scales it by 1.5 and keeps the smaller of that and vfs.
        /// Otherwise it returns vfs rounded half away from zero. Example: radius 100, rate 6 and
        /// vfs 109 give a root of about 52.8, which rounds to 53; 1.5*53 = 79.5 rounds to 80, so 80
        /// is returned.
        /// </summary>
        public int vf(double curvatureRadius, double speedLimit, double superelevationRate, double vfs, bool singleHorizontalCurveSelected)
        {
            if (singleHorizontalCurveSelected && curvatureRadius < 900)
            {
                double a = 1 + 507.5 * Math.Pow(10, -6) * curvatureRadius;
                double b = 349 * Math.Pow(10, -4) * curvatureRadius;
                // c is negative whenever superelevationRate is above -18.5, which keeps the
                // discriminant above b^2 and the chosen root positive.
                double c = -127 * curvatureRadius * ((superelevationRate / 100) + 0.185);
                double delta = Math.Round((-b + Math.Pow(Math.Pow(b, 2) - 4 * a * c, 0.5)) / 2 / a, MidpointRounding.AwayFromZero);
                if (1.5 * delta < vfs) return (int)Math.Round(1.5 * delta, MidpointRounding.AwayFromZero); else return (int)Math.Round((vfs), MidpointRounding.AwayFromZero);
            }
            else return (int)Math.Round((vfs), MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Logistic in vf and rounded half away from zero. For example, vf 80 gives 1587.
        /// </summary>
        public int qMax(int vf)
        {
            return (int)Math.Round(-2775 + 4379 / (1 + Math.Exp(-(vf + 16.222) / 17.356)), MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// pm and um are percentages. The dual-lane case scales both terms by directionCoefficient.
        /// Otherwise mixedLaneSelected gives the pm share full weight, which reduces the result to
        /// q60/phf. Example: q60 1000, pm 20, um 50 and phf 0.9 give 900/0.9 = 1000 unmixed and
        /// about 1111 mixed.
        /// </summary>
        public double q15(double pm, double um, double q60, double phf, double directionCoefficient, bool dualLaneSelected, bool mixedLaneSelected)
        {
            if (dualLaneSelected)
            {
                return (((1 - (pm / 100)) * q60 * directionCoefficient) + ((pm / 100) * (um / 100) * q60 * directionCoefficient)) / phf;
            }
            else
            {
                return mixedLaneSelected ? (((1 - (pm / 100)) * q60) + ((pm / 100) * (100 / 100) * q60)) / phf : (((1 - (pm / 100)) * q60) + ((pm / 100) * (um / 100) * q60)) / phf;
            }
        }

        /// <summary>
        /// pm2 enters as a fraction but pt as a percentage. Example: q15 1000, pm2 0.2, em 0.5, pt
        /// 10 and et 1.5 give 1000*(1-0.1+0.05) = 950.
        /// </summary>
        public int q15e(double q15, double pm2, double em, double pt, double et)
        {
            return (int)Math.Round(q15 * (1 + pm2 * (em - 1) + (pt / 100) * (et - 1)), MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// A vf that is a multiple of ten from 20 to 90 uses its own curve. Any other vf, including
        /// 100, blends the two neighbouring curves linearly with weight (vf - lower ten)/10. Above
        /// 90 it extends the 80-to-90 gap, and below 20 it extends the 20-to-30 gap. For example,
        /// vf 85 yields the midpoint of the 80 and 90 curves.
        /// </summary>
        public int v(double vf, double q15e)
        {
            if (vf % 10 == 0 && vf >= 20 && vf <= 90)
            {
                if (vf == 90) return (int)Math.Round(92.7 - (381.2 / (1 + (Math.Exp(-(q15e - 3723.1) / 744.8)))), MidpointRounding.AwayFromZero);
                else if (vf == 80) return (int)Math.Round(81.3 - (158.6 / (1 + (Math.Exp(-(q15e - 2875.9) / 611.9)))), MidpointRounding.AwayFromZero);
                else if (vf == 70) return (int)Math.Round(71.6 - (913.8 / (1 + (Math.Exp(-(q15e - 4530.8) / 724.9)))), MidpointRounding.AwayFromZero);
                else if (vf == 60) return (int)Math.Round(61.0 - (73.8 / (1 + (Math.Exp(-(q15e - 2450.5) / 572.2)))), MidpointRounding.AwayFromZero);
                else if (vf == 50) return (int)Math.Round(52.6 - (228.1 / (1 + (Math.Exp(-(q15e - 4207.3) / 931.1)))), MidpointRounding.AwayFromZero);
                else if (vf == 40) return (int)Math.Round(40.0 - (46 / (1 + (Math.Exp(-(q15e - 2085.6) / 383.7)))), MidpointRounding.AwayFromZero);
                else if (vf == 30) return (int)Math.Round(29.9 - (14 / (1 + (Math.Exp(-(q15e - 1462.4) / 202.8)))), MidpointRounding.AwayFromZero);
                else return (int)Math.Round(20.0 - (6.4 / (1 + (Math.Exp(-(q15e - 1151.0) / 88.6)))), MidpointRounding.AwayFromZero);
            }
            else
            {
                if (vf > 90) return (int)Math.Round(((92.7 - (381.2 / (1 + (Math.Exp(-(q15e - 3723.1) / 744.8)))) - (81.3 - (158.6 / (1 + (Math.Exp(-(q15e - 2875.9) / 611.9)))))) / 10 * (vf - 90)) + 92.7 - (381.2 / (1 + (Math.Exp(-(q15e - 3723.1) / 744.8)))), MidpointRounding.AwayFromZero);
                else if (vf > 80 && vf < 90) return (int)Math.Round((92.7 - (381.2 / (1 + (Math.Exp(-(q15e - 3723.1) / 744.8)))) - (81.3 - (158.6 / (1 + (Math.Exp(-(q15e - 2875.9) / 611.9)))))) / 10 * (vf - 80) + 81.3 - (158.6 / (1 + (Math.Exp(-(q15e - 2875.9) / 611.9)))), MidpointRounding.AwayFromZero);
                else if (vf > 70 && vf < 80) return (int)Math.Round((81.3 - (158.6 / (1 + (Math.Exp(-(q15e - 2875.9) / 611.9)))) - (71.6 - (913.8 / (1 + (Math.Exp(-(q15e - 4530.8) / 724.9)))))) / 10 * (vf - 70) + 71.6 - (913.8 / (1 + (Math.Exp(-(q15e - 4530.8) / 724.9)))), MidpointRounding.AwayFromZero);
                else if (vf > 60 && vf < 70) return (int)Math.Round((71.6 - (913.8 / (1 + (Math.Exp(-(q15e - 4530.8) / 724.9)))) - (61.0 - (73.8 / (1 + (Math.Exp(-(q15e - 2450.5) / 572.2)))))) / 10 * (vf - 60) + 61.0 - (73.8 / (1 + (Math.Exp(-(q15e - 2450.5) / 572.2)))), MidpointRounding.AwayFromZero);
                else if (vf > 50 && vf < 60) return (int)Math.Round((61.0 - (73.8 / (1 + (Math.Exp(-(q15e - 2450.5) / 572.2)))) - (52.6 - (228.1 / (1 + (Math.Exp(-(q15e - 4207.3) / 931.1)))))) / 10 * (vf - 50) + 52.6 - (228.1 / (1 + (Math.Exp(-(q15e - 4207.3) / 931.1)))), MidpointRounding.AwayFromZero);
                else if (vf > 40 && vf < 50) return (int)Math.Round((52.6 - (228.1 / (1 + (Math.Exp(-(q15e - 4207.3) / 931.1)))) - (40.0 - (46 / (1 + (Math.Exp(-(q15e - 2085.6) / 383.7)))))) / 10 * (vf - 40) + 40.0 - (46 / (1 + (Math.Exp(-(q15e - 2085.6) / 383.7)))), MidpointRounding.AwayFromZero);
                else if (vf > 30 && vf < 40) return (int)Math.Round((40.0 - (46 / (1 + (Math.Exp(-(q15e - 2085.6) / 383.7)))) - (29.9 - (14 / (1 + (Math.Exp(-(q15e - 1462.4) / 202.8)))))) / 10 * (vf - 30) + 29.9 - (14 / (1 + (Math.Exp(-(q15e - 1462.4) / 202.8)))), MidpointRounding.AwayFromZero);
                else if (vf > 20 && vf < 30) return (int)Math.Round((29.9 - (14 / (1 + (Math.Exp(-(q15e - 1462.4) / 202.8)))) - (20.0 - (6.4 / (1 + (Math.Exp(-(q15e - 1151.0) / 88.6)))))) / 10 * (vf - 20) + 20.0 - (6.4 / (1 + (Math.Exp(-(q15e - 1151.0) / 88.6)))), MidpointRounding.AwayFromZero);
                else return (int)Math.Round(20.0 - (6.4 / (1 + (Math.Exp(-(q15e - 1151.0) / 88.6)))) - ((29.9 - (14 / (1 + (Math.Exp(-(q15e - 1462.4) / 202.8)))) - (20.0 - (6.4 / (1 + (Math.Exp(-(q15e - 1151.0) / 88.6)))))) / 10 * (20 - vf)), MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// The cast truncates toward zero, so v 87.9 with a limit of 90 gives -2.
        /// </summary>
        public int u(double v, double speedLimit)
        {
            return (int)(v - speedLimit);
        }

        /// <summary>
        /// Both inputs are percentages and the result is a fraction. For example, pm 20 and um 50
        /// give 0.1/0.9, about 0.111.
        /// </summary>
        public double pm2(double pm, double um)
        {
            return (pm / 100) * (um / 100) / (1 + (pm / 100) * ((um / 100) - 1));
        }
        /// <summary>
        /// Falls from 0.739 at pm2 = 0 toward 0.304 as pm2 grows.
        /// </summary>
        public double em(double pm2)
        {
            return 0.304 + 0.435 * Math.Exp(-pm2 / 0.3247);
        }
        /// <summary>
        /// Rounded to two decimals, with midpoints going to the even digit.
        /// </summary>
        public double vc(double q15e, double qmax)
        {
            return Math.Round((q15e / qmax) * 100) / 100;
        }
        /// <summary>
        /// The letter comes from vc bands with inclusive upper bounds 0.35, 0.6, 0.85, 0.95 and 1,
        /// and anything above 1 is F. The digit comes from u bands with inclusive lower bounds 8,
        /// 3, -2, -7 and -12, and anything below -12 is 6. For example, vc 0.95 and u -2 give "D3".
        /// </summary>
        public string los(double vc, double u)
        {
            string result = "";
            if (vc <= 0.35) result = "A";
            else if (vc > 0.35 && vc <= 0.6) result = "B";
            else if (vc > 0.6 && vc <= 0.85) result = "C";
            else if (vc > 0.85 && vc <= 0.95) result = "D";
            else if (vc > 0.95 && vc <= 1) result = "E";
            else result = "F";

            if (u >= 8) result += "1";
            else if (u >= 3 && u < 8) result += "2";
            else if (u >= -2 && u < 3) result += "3";
            else if (u >= -7 && u < -2) result += "4";
            else if (u >= -12 && u < -7) result += "5";
            else result += "6";
            return result;
        }
    }
}
