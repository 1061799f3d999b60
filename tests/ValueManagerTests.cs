/*
 * Tests the ValueManager on its own, built into the current world with no frame run for it. The
 * assembly attribute turns off parallel tests because both test classes share the static World and
 * SceneManager state.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ValueManagerTests
{
    static readonly Func<int, int, int>[] Signs = { (x, y) => x + y, (x, y) => x - y, (x, y) => x * y };
    readonly ValueManager manager = new GameObject("ValueManager").AddComponent<ValueManager>();

    [Theory]
    [InlineData("plmichange", "plmi")]
    [InlineData("plmichange2", "plmi2")]
    [InlineData("plmichange3", "plmi3")]
    public void SignCyclesZeroOneTwoAndLeavesOtherValues(string change, string sign)
    {
        Action run = () => typeof(ValueManager).GetMethod(change).Invoke(manager, null);
        var field = typeof(ValueManager).GetField(sign);
        // Starting from 0, each change gives 1, 2, then 0 again. A value outside that range, here
        // 5, is left as it is.
        foreach (int expected in new[] { 1, 2, 0 })
        {
            run();
            Assert.Equal(expected, field.GetValue(manager));
        }
        field.SetValue(manager, 5);
        run();
        Assert.Equal(5, field.GetValue(manager));
    }

    [Fact]
    public void ProblemHasFourNumbersFromOneToFourAndALeftToRightResult()
    {
        // Repeated 300 times so that many generated problems are checked.
        for (int run = 0; run < 300; run++)
        {
            manager.seisei();
            int[] n = manager.numbers;
            Assert.Equal(4, n.Length);
            Assert.All(n, number => Assert.InRange(number, 1, 4));
            // Three signs in three places give 27 left-to-right results. For 1, 2, 3, 4 with +, *
            // and -, that is ((1 + 2) * 3) - 4 = 5.
            Assert.Contains(manager.result, from a in Signs from b in Signs from c in Signs select c(b(a(n[0], n[1]), n[2]), n[3]));
        }
    }

    [Fact]
    public void HairetuCopiesTheFourNumbers()
    {
        manager.numbers = new[] { 4, 3, 2, 1 };
        manager.hairetu();
        Assert.Equal(manager.numbers, new[] { manager.hairetua, manager.hairetub, manager.hairetuc, manager.hairetud });
    }
}
