/*
 * Tests for the iTween path, line-drawing and camera-fade logic blocks, written as xUnit theories
 * and facts on top of Harness. Each test places a block in `graph` and sets its pins by name. It
 * then fires "In" and checks the output pins, the fired triggers, the lines recorded in
 * Gizmos.Lines or Handles.Lines, or the fade GameObject's GUITexture. The static helpers shape
 * each input to fit whichever pin type a block variant declares, so one theory can cover every
 * variant of a block. The camera-fade tests under the path tests share one chain, built by Fade,
 * which makes the fade object that the block under test then works on.
 */
using System;
using System.Linq;
using Obvobex.Vizio.Runtime;
using UnityEngine;
using Xunit;
using Handles = UnityEditor.Handles;

namespace Tests
{
    /// <summary>iTween paths, drawing and the camera fade (T13, T14, T23–T29, T34–T39, T50, T51).</summary>
    public class iTweenPathTests : Harness
    {
        /// <summary>
        /// An L-shaped path with its corner at (1,0,0), shared by the drawing tests, which must not
        /// change it.
        /// </summary>
        static readonly Vector3[] Three = { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(1, 1, 0) };

        static void Near(Vector3 expected, Vector3 actual)
        {
            // The check uses the length of the difference vector, so the 1e-4 tolerance covers the
            // whole offset rather than each axis.
            Assert.True((expected - actual).magnitude < 1e-4f, "expected " + expected + ", got " + actual);
        }

        // The points as the block's path pin takes them: Vector3s, or Transforms standing at them.
        static object PathOf(LogicBlock b, params Vector3[] points)
        {
            // A Vector3[] pin gets the array unchanged. Any other pin type gets one new GameObject
            // per point, named node0, node1 and so on, and the array of their Transforms.
            if (Pin(b, "path").Type == typeof(Vector3[])) return points;
            return points.Select((p, i) => { var t = new GameObject("node" + i).transform; t.position = p; return t; }).ToArray();
        }

        // Sets the colour pin to red when the block has one; without it the line is white.
        static Color Paint(LogicBlock b)
        {
            // White is returned here because the drawing tests compare it with each line's colour,
            // and a block without a colour pin draws in white.
            if (!b.variables.Any(v => v.Name == "color")) return Color.white;
            Set(b, "color", Color.red);
            return Color.red;
        }

        // A pin of that name, added as the user adds options to a FULL block when the block has none.
        static void Option(LogicBlock b, string name, object value)
        {
            // A Variable of type object is added only when the name is absent, so an existing
            // typed pin is kept and only set.
            if (!b.variables.Any(v => v.Name == name)) b.variables.Add(new Variable(name, typeof(object)));
            Set(b, name, value);
        }

        // CameraTexture → CameraFadeAdd2 (its texture wired to the Result) → next; fired, frames played.
        GameObject Fade(LogicBlock next, int frames = 0)
        {
            var tex = Place<iTweenCameraTexture>();
            var add = Place<iTweenCameraFadeAdd2>();
            Set(tex, "color", Color.black);
            // The texture pin is wired to the CameraTexture Result before anything fires, so
            // CameraFadeAdd2 can read that texture when it runs.
            graph.Connect(Pin(add, "texture"), Pin(tex, "Result"));
            graph.Connect(tex, "Out", add, "In");
            graph.Connect(add, "Out", next, "In");
            Run(tex, "In", frames);
            // The returned object is the fade that CameraFadeAdd2 made, which the next block in
            // the chain then acts on.
            return (GameObject)Get(add, "gameobject");
        }

        [Theory] // T13: the end controls continue the path, so a two-point path is evenly paced
        [InlineData(typeof(iTweenPutOnPath))]
        [InlineData(typeof(iTweenPutOnPath2))]
        [InlineData(typeof(iTweenPutOnPath3))]
        [InlineData(typeof(iTweenPutOnPath4))]
        public void PutOnPathPlacesTheTarget(Type type)
        {
            var b = graph.Place(type);
            var box = new GameObject("box");
            // Some variants take a Transform target and others a GameObject, so the pin's declared
            // type picks which of the box's objects to pass.
            Set(b, "target", Pin(b, "target").Type == typeof(Transform) ? (object)box.transform : box);
            Set(b, "path", PathOf(b, Vector3.zero, new Vector3(0, 0, 8)));
            Set(b, "percent", 0.25f);
            Run(b, "In");
            // Mirrored end controls keep the pace even along a straight two-point path, so percent
            // 0.25 of the 8-unit run along z gives z = 2.
            Near(new Vector3(0, 0, 2), box.transform.position);
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
            // An empty message alongside the lone "Out" means the block reported no error.
            Assert.Equal("", Get(b, "Error message"));
        }

        [Theory] // T14
        [InlineData(typeof(iTweenPointOnPath))]
        [InlineData(typeof(iTweenPointOnPath2))]
        public void PointOnPathGivesThePointOnTheCurve(Type type)
        {
            var b = graph.Place(type);
            Set(b, "path", PathOf(b, Vector3.zero, new Vector3(10, 0, 0)));
            Set(b, "percent", 0.5f);
            Run(b, "In");
            // Halfway along a straight path from 0 to 10 gives x = 5.
            Near(new Vector3(5, 0, 0), (Vector3)Get(b, "Result"));
            // Three points: a Catmull-Rom curve through them, which swings out before the corner.
            Set(b, "path", PathOf(b, Vector3.zero, new Vector3(10, 0, 0), new Vector3(10, 10, 0)));
            Set(b, "percent", 0.25f);
            // Entering the same block a second time adds to its FiredTriggers, which is why two
            // "Out" entries are expected below.
            b.Enter("In");
            // With mirrored end controls (-10,0,0) and (10,20,0), the path has two sections, and
            // percent 0.25 falls halfway through the first (u = 0.5). Catmull-Rom over (-10,0,0),
            // (0,0,0), (10,0,0) and (10,10,0) gives x = 0.5·(−1.25 + 2.5 + 10) = 5.625 and y =
            // 0.5·(1.25 − 2.5) = −0.625, the dip below the axis.
            Near(new Vector3(5.625f, -0.625f, 0), (Vector3)Get(b, "Result"));
            Assert.Equal(new[] { "Out", "Out" }, b.FiredTriggers);
        }

        [Theory] // T51: the length comes out on the pin labelled "Error message"
        [InlineData(typeof(iTweenPathLength))]
        [InlineData(typeof(iTweenPathLength2))]
        public void PathLengthMeasuresThePath(Type type)
        {
            var b = graph.Place(type);
            Set(b, "path", PathOf(b, Vector3.zero, new Vector3(3, 4, 0)));
            Run(b, "In");
            // The path from (0,0,0) to (3,4,0) is a 3-4-5 triangle, so the length is 5, compared
            // to three decimal places.
            Assert.Equal(5f, (float)Get(b, "Error message"), 3);
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
        }

        [Fact] // T50
        public void PathBlockOutputsTheDefaultNodes()
        {
            var b = Place<iTweenPathBlock>();
            Run(b, "In");
            // With nothing stored, the block outputs two nodes, both at the origin.
            Assert.Equal(new[] { Vector3.zero, Vector3.zero }, (Vector3[])Get(b, "outPaths"));
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
        }

        [Fact]
        public void PathBlockKeepsAStoredPath()
        {
            var b = Place<iTweenPathBlock>();
            var helper = new PellaVel.Universe.iTween.iTweenPathHelper();
            // Only the second node is changed, so the output shows whether the stored helper's
            // nodes come through in order.
            helper.nodes[1] = new Vector3(1, 2, 3);
            Set(b, "_Paths", helper);
            Run(b, "In");
            Assert.Equal(new[] { Vector3.zero, new Vector3(1, 2, 3) }, (Vector3[])Get(b, "outPaths"));
        }

        [Theory] // T34–T36: a straight segment between each pair of neighbouring points
        [InlineData(typeof(iTweenDrawLine), false)]
        [InlineData(typeof(iTweenDrawLine2), false)]
        [InlineData(typeof(iTweenDrawLine3), false)]
        [InlineData(typeof(iTweenDrawLine4), false)]
        [InlineData(typeof(iTweenDrawLineGizmos), false)]
        [InlineData(typeof(iTweenDrawLineGizmos2), false)]
        [InlineData(typeof(iTweenDrawLineGizmos3), false)]
        [InlineData(typeof(iTweenDrawLineGizmos4), false)]
        [InlineData(typeof(iTweenDrawLineHandles), true)]
        [InlineData(typeof(iTweenDrawLineHandles2), true)]
        [InlineData(typeof(iTweenDrawLineHandles3), true)]
        [InlineData(typeof(iTweenDrawLineHandles4), true)]
        public void DrawLineDrawsStraightSegments(Type type, bool handles)
        {
            var b = graph.Place(type);
            Set(b, "path", PathOf(b, Three));
            Color color = Paint(b);
            Run(b, "In");
            // Whichever channel the variant does not use must stay empty, so a block that draws to
            // both fails.
            Assert.Empty(handles ? Gizmos.Lines : Handles.Lines);
            // Three points give exactly two segments, each pair of neighbours in order, drawn in
            // the colour that Paint returned.
            Assert.Equal(new[] { (Three[0], Three[1], color), (Three[1], Three[2], color) },
                (handles ? Handles.Lines : Gizmos.Lines).Select(l => (l.from, l.to, l.color)));
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
        }

        [Theory] // T37–T39: the curve through the points in small joined segments
        [InlineData(typeof(iTweenDrawPath), false)]
        [InlineData(typeof(iTweenDrawPath2), false)]
        [InlineData(typeof(iTweenDrawPath3), false)]
        [InlineData(typeof(iTweenDrawPath4), false)]
        [InlineData(typeof(iTweenDrawPathGizmos), false)]
        [InlineData(typeof(iTweenDrawPathGizmos2), false)]
        [InlineData(typeof(iTweenDrawPathGizmos3), false)]
        [InlineData(typeof(iTweenDrawPathGizmos4), false)]
        [InlineData(typeof(iTweenDrawPathHandles), true)]
        [InlineData(typeof(iTweenDrawPathHandles2), true)]
        [InlineData(typeof(iTweenDrawPathHandles3), true)]
        [InlineData(typeof(iTweenDrawPathHandles4), true)]
        public void DrawPathDrawsTheCurve(Type type, bool handles)
        {
            var b = graph.Place(type);
            Set(b, "path", PathOf(b, Three));
            Color color = Paint(b);
            Run(b, "In");
            Assert.Empty(handles ? Gizmos.Lines : Handles.Lines);
            var lines = (handles ? Handles.Lines : Gizmos.Lines).ToList();
            // More than ten segments shows that the curve is cut into small pieces rather than
            // drawn as two straight lines.
            Assert.True(lines.Count > 10);
            Near(Three[0], lines[0].from);
            Near(Three[2], lines[lines.Count - 1].to);
            // Each segment is zipped with the one after it, and every end must equal the next
            // start exactly, so the curve has no gaps.
            Assert.All(lines.Skip(1).Zip(lines, (next, line) => (line.to, next.from)), p => Assert.Equal(p.Item1, p.Item2));
            // A segment ending on the middle node shows that the curve passes through the corner
            // point.
            Assert.Contains(lines, l => (l.to - Three[1]).magnitude < 1e-4f);
            // An x past 1.01 shows the curve swinging out beyond the corner at x = 1, which
            // straight segments never do.
            Assert.Contains(lines, l => l.to.x > 1.01f);
            Assert.All(lines, l => Assert.Equal(color, l.color));
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
        }

        [Fact] // T29
        public void CameraTextureIsFilledWithTheColour()
        {
            var b = Place<iTweenCameraTexture>();
            Set(b, "color", Color.red);
            Run(b, "In");
            // Every pixel of the texture, not just one sample, must be the colour that was set.
            Assert.All(((Texture2D)Get(b, "Result")).GetPixels(), p => Assert.Equal(Color.red, p));
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
        }

        [Theory] // T23: one clear full-screen fade with the texture given (else black), at the depth given (else 999999)
        [InlineData(typeof(iTweenCameraFadeAdd), 5)]
        [InlineData(typeof(iTweenCameraFadeAdd2), 999999)]
        [InlineData(typeof(iTweenCameraFadeAdd3), 999999)]
        public void CameraFadeAddMakesTheFadeOnce(Type type, int depth)
        {
            var b = graph.Place(type);
            var texture = new Texture2D(1, 1);
            // The Add3 variant is given only a target, so its texture must be the default black,
            // while the others get their own 1×1 texture by reference.
            bool minimum = type == typeof(iTweenCameraFadeAdd3);
            if (minimum) Set(b, "target", new GameObject("x"));
            else Set(b, "texture", texture);
            if (type == typeof(iTweenCameraFadeAdd)) Set(b, "depth", 5);
            Run(b, "In");
            var fade = (GameObject)Get(b, "gameobject");
            var g = fade.GetComponent<GUITexture>();
            if (minimum) Assert.Equal(Color.black, ((Texture2D)g.texture).GetPixel(0, 0));
            else Assert.Same(texture, g.texture);
            // The fade starts fully clear, with alpha 0.
            Assert.Equal(0f, g.color.a);
            Assert.Equal(new Rect(0, 0, 800, 600), g.pixelInset);
            Assert.Equal(depth, fade.transform.position.z);
            // Firing again must hand back the same GameObject, so a second fade is never made.
            b.Enter("In");
            Assert.Same(fade, Get(b, "gameobject"));
            Assert.Equal(new[] { "Out", "Out" }, b.FiredTriggers);
        }

        [Theory] // T23, T27 and T13: a missing texture or target fires Error with its message
        [InlineData(typeof(iTweenCameraFadeAdd), "texture is null")]
        [InlineData(typeof(iTweenCameraFadeAdd2), "texture is null")]
        [InlineData(typeof(iTweenCameraFadeAdd3), "target is null")]
        [InlineData(typeof(iTweenCameraFadeSwap), "texture is null")]
        [InlineData(typeof(iTweenPutOnPath), "target is null")]
        [InlineData(typeof(iTweenPutOnPath2), "target is null")]
        [InlineData(typeof(iTweenPutOnPath3), "target is null")]
        [InlineData(typeof(iTweenPutOnPath4), "target is null")]
        public void MissingTextureOrTargetFiresError(Type type, string message)
        {
            var b = graph.Place(type);
            // No pins are set, so the texture or target is null.
            Run(b, "In");
            Assert.Equal(new[] { "Error" }, b.FiredTriggers);
            Assert.Equal(message, Get(b, "Error message"));
            // Besides firing Error, the block must leave no GUITexture object behind in the
            // simulated scene.
            Assert.DoesNotContain(Simulator.Objects, o => o.GetComponent<GUITexture>() != null);
        }

        [Theory] // T28: the chain CameraTexture → CameraFadeAdd2 → CameraFadeTo, amount 1 over 1 s
        [InlineData(typeof(iTweenCameraFadeTo))]
        [InlineData(typeof(iTweenCameraFadeTo2))]
        public void CameraFadeToReachesTheAmount(Type type)
        {
            var to = graph.Place(type);
            // Option adds the amount and time pins when the variant has none, as a user would on a
            // FULL block.
            Option(to, "amount", 1f);
            Option(to, "time", 1f);
            var g = Fade(to, 25).GetComponent<GUITexture>();
            // After 25 frames the fade is still under way, so alpha lies strictly between clear
            // and full.
            Assert.InRange(g.color.a, 0.01f, 0.99f);
            Frames(30);
            // After 30 more frames the fade is over and alpha must equal the amount exactly.
            Assert.Equal(1f, g.color.a);
            Assert.Equal(new[] { "Out" }, to.FiredTriggers);
        }

        [Theory] // T26
        [InlineData(typeof(iTweenCameraFadeFrom))]
        [InlineData(typeof(iTweenCameraFadeFrom2))]
        public void CameraFadeFromJumpsThenClears(Type type)
        {
            var from = graph.Place(type);
            Option(from, "amount", 1f);
            Option(from, "time", 1f);
            var g = Fade(from).GetComponent<GUITexture>();
            // With no frames played, the fade has already jumped to the full amount.
            Assert.Equal(1f, g.color.a);
            Frames(55);
            // After 55 frames it has faded back to fully clear.
            Assert.Equal(0f, g.color.a);
            Assert.Equal(new[] { "Out" }, from.FiredTriggers);
        }

        [Fact] // T24
        public void CameraFadeDepthMovesTheFade()
        {
            var b = Place<iTweenCameraFadeDepth>();
            Set(b, "depth", 3);
            Assert.Equal(3f, Fade(b).transform.position.z);
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
        }

        [Fact] // T25
        public void CameraFadeDestroyRemovesTheFade()
        {
            var b = Place<iTweenCameraFadeDestroy>();
            // Unity's overloaded == reports a destroyed object as null, and one frame is played so
            // the destruction takes effect before the check.
            Assert.True(Fade(b, 1) == null);
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
        }

        [Fact] // T27
        public void CameraFadeSwapShowsTheNewTexture()
        {
            var b = Place<iTweenCameraFadeSwap>();
            var texture = new Texture2D(1, 1);
            Set(b, "texture", texture);
            // After the swap, the fade shows the new texture object itself.
            Assert.Same(texture, Fade(b).GetComponent<GUITexture>().texture);
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
        }
    }
}
