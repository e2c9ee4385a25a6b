// Plain stand-in for the booster device, not the device: a small time-based simulation of the engine, battery and booster values it reports.
using System;
using System.Collections.Generic;

namespace BoosterDevice
{
    struct Sample
    {
        public double BatteryV, Current, OutV, OilBar, Rpm, PumpBar;
    }

    sealed class Simulation
    {
        readonly Random _rng = new Random();
        double[] _phase = new double[6];
        double _ocv;          // open-circuit voltage of the simulated battery
        double _rin;          // its internal resistance, ohm

        // (current, voltage) pairs seen during the diagnostic phase
        readonly List<double> _diagI = new List<double>();
        readonly List<double> _diagV = new List<double>();

        public Simulation()
        {
            NewRun();
        }

        /// <summary>New random phases and a slightly different battery for each stream start.</summary>
        public void NewRun()
        {
            for (int i = 0; i < _phase.Length; i++)
                _phase[i] = _rng.NextDouble() * 2 * Math.PI;
            _ocv = 12.55 + _rng.NextDouble() * 0.1;
            _rin = 0.024 + _rng.NextDouble() * 0.010;
            _diagI.Clear();
            _diagV.Clear();
        }

        /// <summary>Values at t seconds after the stream started.</summary>
        public Sample At(double t)
        {
            var s = new Sample();
            s.Rpm = Clamp(2350 + 800 * Wave(t, 23, 0) + 250 * Wave(t, 7.1, 1) + Noise(60), 1200, 3500);
            s.Current = Clamp(5 + 2.2 * Wave(t, 4.3, 2) + 0.6 * Wave(t, 1.7, 3) + Noise(0.2), 2, 8);
            // The battery sags with the current through its internal resistance.
            s.BatteryV = _ocv - s.Current * _rin + Noise(0.004);
            s.OutV = Clamp(14.1 + 0.2 * Wave(t, 11, 4) + 0.02 * (s.Current - 5) + Noise(0.03), 13.8, 14.4);
            s.OilBar = Clamp(1 + 3 * (s.Rpm - 1200) / 2300 + Noise(0.05), 1, 4);
            s.PumpBar = Clamp(3.0 + 0.35 * Wave(t, 9, 5) + Noise(0.05), 2.5, 3.5);
            return s;
        }

        public void AddDiagnostic(Sample s)
        {
            _diagI.Add(s.Current);
            _diagV.Add(s.BatteryV);
        }

        /// <summary>
        /// Rin from the least-squares slope of voltage against current in the diagnostic phase;
        /// CCA as the current that would hold 7.2 V, derated by 1.8 for a cold battery.
        /// </summary>
        public void Result(out int rinMilliOhmX100, out int cca)
        {
            int n = _diagI.Count;
            double mi = 0, mv = 0;
            for (int i = 0; i < n; i++)
            {
                mi += _diagI[i];
                mv += _diagV[i];
            }
            mi /= Math.Max(n, 1);
            mv /= Math.Max(n, 1);
            double cov = 0, var = 0;
            for (int i = 0; i < n; i++)
            {
                cov += (_diagI[i] - mi) * (_diagV[i] - mv);
                var += (_diagI[i] - mi) * (_diagI[i] - mi);
            }
            double rin = var > 1e-9 ? -cov / var : _rin;
            if (rin < 0.001)
                rin = 0.001;
            double ocv = mv + rin * mi;
            rinMilliOhmX100 = (int)Math.Round(rin * 1000 * 100);
            cca = (int)Math.Round((ocv - 7.2) / (rin * 1.8));
        }

        /// <summary>
        /// n log records "oil;pump;current;rpm;crank interval us". Each revolution is `teeth` tooth
        /// intervals and one gap of about three teeth; every 60-120 teeth a tooth is missed (its
        /// interval merges with the next one; missedAt gets those record indexes). The start is
        /// shifted so index 20 is a gap, inside the window 17..32 where CrankDetection looks for
        /// the first one, and no tooth is missed before it.
        /// </summary>
        public List<string> MakeLog(int teeth, out List<int> missedAt)
        {
            if (teeth < 1)
                teeth = 1;
            int n = 400 + _rng.Next(201);
            int period = teeth + 1;
            int drop = ((teeth - 20) % period + period) % period;
            double baseRpm = 2300 + _rng.NextDouble() * 600;
            double phase = _rng.NextDouble() * 2 * Math.PI;

            var intervals = new List<double>();
            var rpms = new List<double>();
            int untilMiss = drop + 40 + _rng.Next(60);
            bool mergeNext = false;
            missedAt = new List<int>();
            for (int rev = 0; intervals.Count < n + drop; rev++)
            {
                double rpm = baseRpm + 350 * Math.Sin(2 * Math.PI * rev / 150 + phase) + Noise(8);
                double unit = 60e6 / rpm / (teeth + 3);
                for (int k = 0; k <= teeth; k++)
                {
                    bool gap = k == teeth;
                    double value = (gap ? 3 * unit : unit) * (1 + Noise(0.01));
                    if (mergeNext)
                    {
                        intervals[intervals.Count - 1] += value;
                        mergeNext = false;
                        continue;
                    }
                    intervals.Add(value);
                    rpms.Add(rpm);
                    if (!gap && --untilMiss <= 0)
                    {
                        mergeNext = true;
                        if (intervals.Count - 1 < drop + n)
                            missedAt.Add(intervals.Count - 1 - drop);
                        untilMiss = 60 + _rng.Next(61);
                    }
                }
            }

            var lines = new List<string>();
            for (int i = drop; i < drop + n; i++)
            {
                double rpm = rpms[i];
                double oil = Clamp(1 + 3 * (rpm - 1200) / 2300 + Noise(0.03), 1, 4);
                double pump = Clamp(3.0 + 0.3 * Math.Sin(i / 40.0) + Noise(0.03), 2.5, 3.5);
                double current = Clamp(5 + 2 * Math.Sin(i / 55.0 + phase) + Noise(0.15), 2, 8);
                lines.Add(string.Format("{0};{1};{2};{3};{4}",
                    Hundredths(oil), Hundredths(pump), Hundredths(current),
                    (int)Math.Round(rpm), (int)Math.Round(intervals[i])));
            }
            return lines;
        }

        public static int Hundredths(double value)
        {
            return (int)Math.Round(value * 100);
        }

        double Wave(double t, double periodSeconds, int phase)
        {
            return Math.Sin(2 * Math.PI * t / periodSeconds + _phase[phase]);
        }

        // Uniform noise in [-amplitude, amplitude]
        double Noise(double amplitude)
        {
            return (_rng.NextDouble() * 2 - 1) * amplitude;
        }

        static double Clamp(double v, double lo, double hi)
        {
            return v < lo ? lo : v > hi ? hi : v;
        }
    }
}
