/*
 * Checks general Unify utility blocks: text parsing, MD5 hashing, rotating a vector, an exclusive
 * range test, placing a rect in a screen corner, array length and random item, a counted loop and
 * time-based frame picking. Each test places a block, sets input pins, enters a named trigger and
 * compares output pins and the fired trigger list. Error cases reuse the same block after a first
 * successful entry, so the trigger list shows success and error in order.
 */
using System;
using System.Linq;
using Unify;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class UnifyBasicsTests : Harness
    {
        [Fact] // U1
        public void ParseBlocksTurnTextIntoValuesAndFireOut()
        {
            var f = Place<ParseFloat>();
            var i = Place<ParseInt>();
            var v = Place<ParseVector3>();
            var q = Place<ParseQuaternion>();
            Set(f, "String", "1.5");
            Set(i, "String", "7");
            Set(v, "String", "(1, 2, 3)");
            // Quaternion text is read in (x, y, z, w) order, so (0,0,0,1) parses to the identity.
            Set(q, "String", "(0,0,0,1)");
            foreach (var b in new Obvobex.Vizio.Runtime.LogicBlock[] { f, i, v, q }) Run(b, "In");
            Assert.Equal(1.5f, (float)Get(f, "Float"));
            Assert.Equal(7, (int)Get(i, "Int"));
            Assert.Equal(new Vector3(1, 2, 3), (Vector3)Get(v, "Vector3"));
            Assert.Equal(Quaternion.identity, (Quaternion)Get(q, "Quaternion"));
            Assert.All(new Obvobex.Vizio.Runtime.LogicBlock[] { f, i, v, q }, b => Assert.Equal(new[] { "Out" }, b.FiredTriggers));
        }

        [Fact]
        public void ParseVector3WithoutBracketsThrowsAndFiresNothing()
        {
            var v = Place<ParseVector3>();
            Set(v, "String", "1, 2");
            // The exception escapes Run before any trigger fires.
            Assert.ThrowsAny<Exception>(() => Run(v, "In"));
            Assert.Empty(v.FiredTriggers);
        }

        [Fact] // U2
        public void Md5HashesLikePhp()
        {
            var b = Place<Unify.MD5>();
            Set(b, "Value", "abc");
            Run(b, "MD5");
            // Lowercase 32-digit hex output; the entry is named MD5 and fires Done.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Get(b, "Result"));
            Assert.Equal(new[] { "Done" }, b.FiredTriggers);
        }

        [Fact] // U3
        public void QuaVecRotatesTheVector()
        {
            var b = Place<QuaVec>();
            Set(b, "Quaternion", Quaternion.Euler(0, 90, 0));
            Set(b, "Vector3", new Vector3(0, 0, 1));
            Run(b, "In");
            var r = (Vector3)Get(b, "Result");
            // A 90° yaw turns (0, 0, 1) into (1, 0, 0), checked to four decimals.
            Assert.Equal(1f, r.x, 4);
            Assert.Equal(0f, r.z, 4);
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
        }

        [Theory] // U4: both bounds exclusive
        [InlineData(5f, "True", true)]
        [InlineData(0f, "False", false)]
        [InlineData(10f, "False", false)]
        public void BetweenIsExclusive(float number, string trigger, bool result)
        {
            var b = Place<BetweenMath>();
            Set(b, "innum", number);
            Set(b, "Min", 0);
            Set(b, "Max", 10);
            Run(b, "In");
            // Numbers on either bound, 0 or 10, fire False; the value output passes the input
            // through either way.
            Assert.Equal(new[] { trigger }, b.FiredTriggers);
            Assert.Equal(result, Get(b, "Result"));
            Assert.Equal(number, (float)b.GetVariable("value").Value);
        }

        [Theory] // U5
        [InlineData(CornerRect.where.BottomRight, 690, 540)]
        [InlineData(CornerRect.where.BottomLeft, 10, 540)]
        [InlineData(CornerRect.where.TopRight, 690, 10)]
        [InlineData(CornerRect.where.TopLeft, 10, 10)]
        public void CornerRectMeasuresFromTheChosenEdges(CornerRect.where where, float x, float y)
        {
            var b = Place<CornerRect>();
            object seen = null;
            graph.Fired += (block, t) => seen = Get(b, "Result");
            Set(b, "Where", where);
            Set(b, "Rect", new Rect(10, 10, 100, 50));
            Run(b, "Put in corner");
            // The results fit an 800 × 600 area keeping the 10 offset from the chosen edges: 800 −
            // 100 − 10 = 690, 600 − 50 − 10 = 540; the handler confirms Result is written before
            // Exit.
            Assert.Equal(new Rect(x, y, 100, 50), (Rect)Get(b, "Result"));
            Assert.Equal(Get(b, "Result"), seen);
            Assert.Equal(new[] { "Exit" }, b.FiredTriggers);
        }

        [Fact] // U11
        public void LengthCountsItemsAndNullIsAnError()
        {
            var b = Place<getRndItem>();
            Set(b, "Array", new[] { Vector3.zero, Vector3.one, Vector3.up });
            Run(b, "Get");
            // getRndItem is the block reporting the count here, and its generic block type follows
            // the array's element type; a null array then fires Error.
            Assert.Equal(3, Get(b, "Length"));
            Assert.Equal(typeof(Vector3), b.GetBlockType(0));
            Set(b, "Array", null);
            b.Enter("Get");
            Assert.Equal(new[] { "Get Lentgh", "Error" }, b.FiredTriggers);
        }

        [Fact] // U12
        public void RandomItemComesFromTheArrayAtItsIndex()
        {
            var b = Place<getLength>();
            var items = new object[] { "a", "b", "c" };
            Set(b, "inArray", items);
            Run(b, "Get");
            int index = (int)Get(b, "Index");
            Assert.InRange(index, 0, 2);
            Assert.Equal(items[index], Get(b, "item"));
            // The array passes through by reference; null and empty arrays each fire Error.
            Assert.Same(items, b.GetVariable("outArray").Value);
            Set(b, "inArray", null);
            b.Enter("Get");
            Set(b, "inArray", new object[0]);
            b.Enter("Get");
            Assert.Equal(new[] { "Get Item", "Error", "Error" }, b.FiredTriggers);
        }

        [Fact] // U13
        public void ForLoopFiresNextPerValueThenEndLoop()
        {
            var b = Place<ForItoN>();
            var seen = new System.Collections.Generic.List<(int, int)>();
            graph.Fired += (block, t) => { if (t == "Next") seen.Add(((int)Get(b, "Index"), (int)Get(b, "Real Index"))); };
            Set(b, "First Number", 5);
            Set(b, "Last Number", 8);
            Run(b, "For");
            Assert.Equal(new[] { "On Start", "Next", "Next", "Next", "End Loop" }, b.FiredTriggers);
            // Index counts from 0 and Real Index from First Number; Last Number is excluded, so
            // Length is 8 − 5 = 3, and StackDepth 0 shows no nested entry is left open.
            Assert.Equal(new[] { (0, 5), (1, 6), (2, 7) }, seen);
            Assert.Equal(3, Get(b, "Length"));
            Assert.Equal(0, b.StackDepth);
        }

        [Fact]
        public void ForLoopWithEqualBoundsIsAnError()
        {
            var b = Place<ForItoN>();
            Set(b, "First Number", 5);
            Set(b, "Last Number", 5);
            Run(b, "For");
            Assert.Equal(new[] { "Error" }, b.FiredTriggers);
        }

        [Fact] // U14
        public void SwapAnimatorPicksTheFrameByTime()
        {
            var b = Place<Swaper>();
            var frames = Enumerable.Range(0, 8).Select(i => (object)("frame" + i)).ToArray();
            Set(b, "Frames", frames);
            Set(b, "Frame per seconds", 12);
            graph.Play();
            Frames(1, 2.5f);
            b.Enter("Swap Animator");
            // 2.5 s at 12 fps is frame 30, and 30 wrapped over 8 frames is 6; null and empty frame
            // arrays each fire Error.
            Assert.Equal("frame6", Get(b, "Result"));
            Set(b, "Frames", null);
            b.Enter("Swap Animator");
            Set(b, "Frames", new object[0]);
            b.Enter("Swap Animator");
            Assert.Equal(new[] { "Done", "Error", "Error" }, b.FiredTriggers);
        }
    }
}
