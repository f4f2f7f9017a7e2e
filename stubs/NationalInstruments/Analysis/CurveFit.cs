// Stand-in for the National Instruments curve fitting functions (NationalInstruments.Analysis.Math.CurveFit),
// written from what the SolraTor code calls: a cubic spline through the points (x ascending). SplineInterpolant
// returns the second derivative of the spline at each x; the two boundary values the caller passes are the second
// derivatives at the first and the last point (0 and 0 give the natural spline). SplineInterpolation evaluates the
// spline at one x with those second derivatives; outside the data it extends the first or the last piece.
using System;

namespace NationalInstruments.Analysis.Math
{
    public static class CurveFit
    {
        public static double[] SplineInterpolant(double[] x, double[] y, double initialBoundary, double finalBoundary)
        {
            int n = x.Length;
            if (n < 2 || y.Length != n)
                throw new ArgumentException("x and y need the same length, at least 2.");
            double[] d2 = new double[n];
            d2[0] = initialBoundary;
            d2[n - 1] = finalBoundary;
            if (n == 2)
                return d2;
            // Tridiagonal system for the inner second derivatives (Thomas algorithm).
            double[] c = new double[n];
            double[] r = new double[n];
            for (int i = 1; i < n - 1; i++)
            {
                double h0 = x[i] - x[i - 1], h1 = x[i + 1] - x[i];
                double a = h0, b = 2 * (h0 + h1), cc = h1;
                double rhs = 6 * ((y[i + 1] - y[i]) / h1 - (y[i] - y[i - 1]) / h0);
                if (i == 1)
                    rhs -= a * initialBoundary;
                if (i == n - 2)
                    rhs -= cc * finalBoundary;
                double m = i == 1 ? b : b - a * c[i - 1];
                c[i] = cc / m;
                r[i] = (i == 1 ? rhs : rhs - a * r[i - 1]) / m;
            }
            d2[n - 2] = r[n - 2];
            for (int i = n - 3; i >= 1; i--)
                d2[i] = r[i] - c[i] * d2[i + 1];
            return d2;
        }

        public static double SplineInterpolation(double[] x, double[] y, double[] secondDerivatives, double xValue)
        {
            int n = x.Length;
            if (n < 2 || y.Length != n || secondDerivatives.Length != n)
                throw new ArgumentException("x, y and the second derivatives need the same length, at least 2.");
            int lo = 0, hi = n - 1;
            while (hi - lo > 1)
            {
                int mid = (lo + hi) / 2;
                if (x[mid] > xValue)
                    hi = mid;
                else
                    lo = mid;
            }
            double h = x[hi] - x[lo];
            double a = (x[hi] - xValue) / h, b = (xValue - x[lo]) / h;
            return a * y[lo] + b * y[hi]
                + ((a * a * a - a) * secondDerivatives[lo] + (b * b * b - b) * secondDerivatives[hi]) * h * h / 6.0;
        }
    }
}
