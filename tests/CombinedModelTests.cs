using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Optimizer;
using Xunit;

public class CombinedModelTests
{
    public CombinedModelTests()
    {
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
    }

    [Fact]
    public void CombinedModelWeighsTheFiveModelsPositions()
    {
        // A steady rise: stoch1 and rsi1 sell the highs (out), stoch1_inv, medelskar and the
        // stop-loss stay invested.
        double[] a = Enumerable.Range(0, 300).Select(t => 100 * Math.Exp(0.003 * t)).ToArray();
        using (Form1 form = Ui.WithEquities(new DateTime(2020, 1, 1), a))
        {
            Module1.st1_model.set_dmax(20, 0, 0);
            Module1.st1_model.set_dmax(100, 0, 3);
            Module1.st1b_model.set_dmax(20, 0, 0);
            Module1.st1b_model.set_dmax(100, 0, 3);
            Module1.rs1_model.set_dmax(100, 0, 3);
            Module1.msk_model.set_dmax(2, 0, 0);
            Module1.msk_model.set_dmax(50, 0, 1);
            int[] models = { 1, 2, 6, 4, 14 };
            combination comb = Module1.comb_model;
            double growth = a[299] / a[150];

            foreach (double[] weights in new[] { new[] { 1.0, 0, 1, 0, 0 }, new[] { 1.0, 1, 0, 0, 0 }, new[] { 1.0, 0.5, 0, 0, 0 }, new[] { 0, 0, 0, 0.5, 0.5 } })
            {
                for (int k = 0; k < 5; k++)
                    comb.set_dmax(weights[k], 0, k);
                double v = comb.optimize(a, "rectangular", false, 0, false, models, 0);
                double wcs = (weights[1] + weights[3] + weights[4]) / weights.Sum();
                Assert.Equal(wcs, comb.get_wcs(300)[200 - 148], 9);
                Assert.Equal(wcs >= 0.5 ? growth : 1, v, 9);
                Assert.All(comb.get_optim_choice(300).Skip(2), h => Assert.Equal(wcs >= 0.5 ? 1 : 0, h));
            }

            double best = comb.optimize(a, "rectangular", false, 0, false, models, 2);
            Assert.Equal(growth, best, 9);
            double[] w = Enumerable.Range(0, 5).Select(k => comb.get_dmax(0, k)).ToArray();
            Assert.True((w[1] + w[3] + w[4]) / w.Sum() >= 0.5);
            Assert.All(w, x => Assert.True(x == 0 || x == 1));

            // A copy made by serialization has its own buffers and optimizes like the original.
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize(stream, comb);
            stream.Position = 0;
            combination copy = (combination)formatter.Deserialize(stream);
            Assert.Equal(300 - 148, copy.get_optim_choice(300).Length);
            Assert.Equal(best, copy.optimize(a, "rectangular", false, 0, false, models, 2), 9);
            Assert.Equal(comb.get_wcs(300), copy.get_wcs(300));
        }
    }

    [Fact]
    public void NeuralNetworkLearnsAlternatingDays()
    {
        double[] a = Enumerable.Range(0, 300).Select(t => 100 * (t % 2 == 0 ? 1.0 : 1.01)).ToArray();
        using (Form1 form = Ui.WithEquities(new DateTime(2020, 1, 1), a))
        {
            neural ann = Module1.ann_model;
            ann.set_dmax(60, 0, 0);
            ann.set_dmax(2, 0, 1);
            double[][][][][] weight = Ui.Field<double[][][][][]>(ann, "weight");
            double before = weight[0][0][1][0][1];
            double v = ann.optimize(a, 300, "rectangular", false, 0, false, true);
            Assert.NotEqual(before, weight[0][0][1][0][1]);
            double[] p = ann.get_p(300);
            int[] held = ann.get_optim_choice(300);
            for (int t = 150; t < 300; t++)
            {
                bool next_up = t % 2 == 0;
                Assert.Equal(next_up, p[t - 148] >= 0.5);
                Assert.Equal(next_up ? 1 : 0, held[t - 148]);
            }
            Assert.True(v > 2);

            // Untrained, the same weights give the same output.
            Assert.Equal(v, ann.optimize(a, 300, "rectangular", false, 0, false, false), 9);
        }
    }

    [Fact]
    public void ImportWeightsReadsTheStartWeightsLayerByLayer()
    {
        double[] values = File.ReadAllText("sw.txt").Split('\t').Select(s => double.Parse(s, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        Assert.Equal(267, values.Length);
        int[] layers = { 12, 19, 1 };
        double[][][][][] weight = { new[] { new[] { null, Enumerable.Range(0, 19).Select(j => new double[13]).ToArray(), new[] { new double[20] } } } };
        Module1.import_weights(weight, 0, 0, 3, layers, "sw.txt");
        Assert.Equal(values[0], weight[0][0][1][0][0]);
        Assert.Equal(values[13], weight[0][0][1][1][0]);
        Assert.Equal(values[247], weight[0][0][2][0][0]);
        Assert.Equal(values[266], weight[0][0][2][0][19]);
    }
}
