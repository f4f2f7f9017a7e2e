// Stand-in for the National Instruments signal processing functions
// (NationalInstruments.Analysis.Dsp.SignalProcessing), written from what the SolraTor code calls: Integrate gives
// the running integral of samples spaced dt apart. Each sample stands for a cell of width dt, weighted with its
// neighbours as (previous + 4 * sample + next) / 6; before the first sample the initial condition stands in, after
// the last one the final condition. Element i holds the integral up to the end of cell i.
using System;

namespace NationalInstruments.Analysis.Dsp
{
    public static class SignalProcessing
    {
        public static double[] Integrate(double[] x, double dt, double initialCondition, double finalCondition)
        {
            int n = x.Length;
            double[] y = new double[n];
            double sum = 0;
            for (int i = 0; i < n; i++)
            {
                double prev = i == 0 ? initialCondition : x[i - 1];
                double next = i == n - 1 ? finalCondition : x[i + 1];
                sum += dt * (prev + 4 * x[i] + next) / 6.0;
                y[i] = sum;
            }
            return y;
        }
    }
}
