using System.Linq;
using Xunit;

namespace Sortiranje.Tests
{
    public class SortTracerTests
    {
        static readonly int[] input = { 5, 3, 8, 3, 9, 1, 5, 7, 2, 5 };

        static SortTracer tracerWith(int[] values, sort_type sort, sort_order order)
        {
            SortTracer tracer = new SortTracer();
            tracer.updateSort(sort);
            tracer.updateOrder(order);
            tracer.DataArray.changeDim(values.Length);
            for (int i = 0; i < values.Length; i++)
                tracer.DataArray.modify(values[i], i);
            return tracer;
        }

        internal static int[] values(SortTracer tracer)
        {
            int[] result = new int[tracer.DataArray.getLength()];
            for (int i = 0; i < result.Length; i++)
                result[i] = tracer.DataArray.returnValue(i);
            return result;
        }

        static void stepToEnd(SortTracer tracer)
        {
            for (int steps = 0; tracer.returnState() != st_states.END; steps++)
            {
                Assert.True(steps < 5000, "the stepped run does not end");
                tracer.stepRun();
            }
        }

        // The sorts and orders go in as numbers, since the enums are internal.
        public static TheoryData<int, int> everySortAndOrder()
        {
            TheoryData<int, int> data = new TheoryData<int, int>();
            foreach (int sort in System.Enum.GetValues(typeof(sort_type)))
                foreach (int order in System.Enum.GetValues(typeof(sort_order)))
                    data.Add(sort, order);
            return data;
        }

        [Theory]
        [MemberData(nameof(everySortAndOrder))]
        public void SteppedRunEndsWithTheArrayThatSortNowGives(int sortNumber, int orderNumber)
        {
            sort_type sort = (sort_type)sortNumber;
            sort_order order = (sort_order)orderNumber;
            SortTracer stepped = tracerWith(input, sort, order);
            SortTracer atOnce = tracerWith(input, sort, order);

            stepToEnd(stepped);
            atOnce.sortNOW();

            int[] expected = order == sort_order.ASCENDING
                ? input.OrderBy(v => v).ToArray()
                : input.OrderByDescending(v => v).ToArray();
            Assert.Equal(expected, values(atOnce));
            Assert.Equal(expected, values(stepped));
        }

        [Fact]
        public void QuickSortStackIsDrawnFromTheOuterCallInward()
        {
            SortTracer tracer = tracerWith(input, sort_type.QUICK, sort_order.ASCENDING);
            Array drawing = null;
            while (tracer.returnState() != st_states.END)
            {
                tracer.stepRun();
                drawing = tracer.returnGraphicImplement();
                // Every quick sort line with saved frames writes the code 100 group first.
                if (drawing.returnValue(1) == 100 && drawing.returnValue(2) == 2)
                    break;
            }
            Assert.Equal(st_states.DRAW1, tracer.returnState());
            Assert.Equal(0, drawing.returnValue(3));
            Assert.Equal(input.Length - 1, drawing.returnValue(4));
        }

        [Fact]
        public void RestartGivesBackTheInputAndSortNowSortsTheInputAgain()
        {
            SortTracer tracer = tracerWith(input, sort_type.INSERTION, sort_order.ASCENDING);
            for (int i = 0; i < 20; i++)
                tracer.stepRun();
            Assert.NotEqual(input, values(tracer));

            tracer.restart();
            Assert.Equal(input, values(tracer));
            Assert.Equal(2, tracer.returnNextLine());
            Assert.Equal(st_states.INPUT, tracer.returnState());

            // Each later run, at once or stepped, starts from the input and not from the sorted copy.
            tracer.sortNOW();
            tracer.sortNOW();
            tracer.stepRun();
            Assert.Equal(input, values(tracer));
            tracer.restart();
            Assert.Equal(input, values(tracer));
        }

        [Fact]
        public void QuickSortOfOneValueEndsAtLineSix()
        {
            SortTracer tracer = tracerWith(new int[] { 7 }, sort_type.QUICK, sort_order.ASCENDING);
            stepToEnd(tracer);
            Assert.Equal(6, tracer.returnNextLine());
            Assert.Equal(new int[] { 7 }, values(tracer));
        }
    }
}
