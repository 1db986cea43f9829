using System;
using System.Linq;
using System.Reflection;
using Optimizer;
using Optimizer_serial_c;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ModelTests
{
    public ModelTests()
    {
        // neural.add_item reads its start weights from "sw.txt" in the current directory.
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
    }

    static object[] AllModels()
    {
        const int N = 1000, t0 = 150;
        return new object[]
        {
            new stoch1(N, 1, 1, t0), new stoch1_inv(N, 1, 1, t0), new stoch2(N, 1, 1, t0),
            new medelskar(N, 1, 1, t0), new momentum(N, 1, 1, t0), new rsi1(N, 1, 1, t0),
            new rsi2(N, 1, 1, t0), new reg1(N, 1, 1, t0), new reg2(N, 1, 1, t0),
            new parabolic(N, 1, 1, t0), new medelskar_iir(N, 1, 1, t0), new momentum_iir(N, 1, 1, t0),
            new stochrsi(N, 1, 1, t0), new stoploss(N, 1, 1, t0), new neural(N, 1, 1, t0),
            new combination(N, 1, 1, t0),
        };
    }

    // The per-item arrays of an object: its array fields whose length is the item count.
    static FieldInfo[] PerItemArrays(object o, int count)
    {
        return o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(f => f.FieldType.IsArray && f.GetValue(o) is Array a && a.Length == count).ToArray();
    }

    [Fact]
    public void AddRemoveAndSwapKeepEveryPerItemArrayAligned()
    {
        foreach (dynamic m in AllModels())
        {
            string name = m.GetType().Name;
            m.init(1000, 150);
            for (int i = 0; i < 7; i++)
            {
                m.add_item();
                m.set_dmax(10.0 + i, i, 0);
                m.delay[i] = i;
                m.set_t0(100 + i, i + 1);
            }
            FieldInfo[] arrays = PerItemArrays(m, 7);
            Assert.True(arrays.Length >= 4, name);

            m.remove_item(1);
            foreach (FieldInfo f in arrays)
                Assert.True(((Array)f.GetValue(m)).Length == 6, name + "." + f.Name);
            Assert.Equal(new[] { 0, 2, 3, 4, 5, 6 }, (int[])m.delay);
            Assert.Equal(12.0, (double)m.get_dmax(1, 0));
            m.set_M(2);
            Assert.Equal(102, (int)m.get_t0());

            m.swap(0, 5);
            Assert.Equal(16.0, (double)m.get_dmax(0, 0));
            Assert.Equal(10.0, (double)m.get_dmax(5, 0));
            Assert.Equal(6, ((int[])m.delay)[0]);
            m.set_M(1);
            Assert.Equal(106, (int)m.get_t0());
            m.set_M(6);
            Assert.Equal(100, (int)m.get_t0());
        }
    }

    [Fact]
    public void AddItemCopiesTheDefaultsOfInit()
    {
        foreach (dynamic m in AllModels())
        {
            m.init(1000, 150);
            m.add_item();
            Assert.Equal((double)m.dmax_def_0, (double)m.get_dmax(0, 0));
            Assert.Equal(150, (int)m.get_t0());
            Assert.Equal(1000, (int)m.get_N());
        }
    }
}
