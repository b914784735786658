/*
 * Exercises the iTween logic blocks of a graph end to end. Each test places blocks through the
 * Harness graph, passes them options, and then either fires their In trigger or wires them to the
 * update. It then advances frames and reads the box's transform, material colour or AudioSource
 * back as float arrays for comparison. Block and Opts build a block's option list, as user-added
 * variables or as pin values, and Read, Close and Near turn observed state into assertions with a
 * tolerance, comparing angles modulo 360. StartThree, Three and Ends put two named tweens on box
 * and one on its child, so the pause, stop, resume and count blocks can be checked by which of the
 * letters A, B and C they touch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Obvobex.Vizio.Runtime;
using PellaVel.Universe.iTween;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>Takes the values a ValueTo sends through its onupdate callback.</summary>
    public class ValueReceiver : MonoBehaviour
    {
        /// <summary>
        /// Filled in call order, so the last entry is the latest update and the ValueTo test can
        /// check that the sequence never decreases.
        /// </summary>
        public readonly List<float> got = new List<float>();
        /// <summary>
        /// Reached only by the name Got given as the onupdate option in the ValueTo test, so
        /// renaming it breaks that test.
        /// </summary>
        void Got(float v) { got.Add(v); }
    }

    /// <summary>
    /// xUnit builds a new instance for each test case, so box and child are rebuilt for every row;
    /// graph, Run, Frames, Set, Get, Pin and Place come from Harness.
    /// </summary>
    public class iTweenTests : Harness
    {
        /// <summary>
        /// child lets the includechildren and name filters be told apart from tweens on box itself.
        /// </summary>
        readonly GameObject box, child;

        // box at (1,1,1) with a white material and an AudioSource at volume 1, pitch 1; child under it.
        public iTweenTests()
        {
            // box starts at (1,1,1), so MoveAdd (1,2,3) lands on (2,3,4), and the look target at
            // (11,1,1) lies straight along +x.
            box = new GameObject("box", typeof(MeshRenderer), typeof(AudioSource));
            box.transform.position = Vector3.one;
            box.GetComponent<Renderer>().material.color = Color.white;
            child = new GameObject("child");
            // Parenting puts child's ScaleTo under box, which is what the includechildren options
            // reach.
            child.transform.parent = box.transform;
        }

        /// <summary>
        /// A type counts as FULL unless its name ends in 2; for example iTweenMoveTo is FULL and
        /// iTweenMoveTo2 is not. This name rule is separate from the variable check in Block.
        /// </summary>
        static bool Full(Type type) { return !type.Name.EndsWith("2"); }

        /// <summary>Places a block on target; a FULL block (only target and error pins) gets the options as
        /// user-added variables, as the editor allows, any other block has them set on its pins.</summary>
        LogicBlock Block(Type type, GameObject target, params object[] kv)
        {
            var b = graph.Place(type);
            // Skipped for null so that the eased-step blocks and the targetless control blocks can
            // be placed without a target.
            if (target != null) Set(b, "target", target);
            // FULL here is decided by the placed block's variables, not by Full's name rule.
            bool full = b.variables.All(v => v.Name == "target" || v.Name == "error");
            // kv must alternate key and value, so i steps by two; an odd count throws on the last
            // key.
            for (int i = 0; i < kv.Length; i += 2)
                if (full) b.variables.Add(new Variable((string)kv[i], typeof(object)) { Value = kv[i + 1] });
                else Set(b, (string)kv[i], kv[i + 1]);
            return b;
        }

        /// <summary>key = value (1 float, 3 a Vector3, 4 a Color; "audio" is volume and pitch; a FULL looktarget is
        /// given as a Transform), time, and for a FULL block the extra options.</summary>
        object[] Opts(Type type, string key, float[] v, float time, params object[] more)
        {
            // Picks the value's type from its length: 1 gives a float, 3 a Vector3 and 4 a Color.
            // Length 2 (audio) gives null, but audio never uses value.
            object value = v.Length == 1 ? v[0] : v.Length == 3 ? (object)V3(v) : v.Length == 4 ? new Color(v[0], v[1], v[2], v[3]) : null;
            // FULL look blocks are given a Transform, so a new object named aim is placed at the
            // point. (11,1,1) seen from box at (1,1,1) is the 90 degree yaw the tests expect.
            if (key == "looktarget" && Full(type))
            {
                var aim = new GameObject("aim");
                aim.transform.position = V3(v);
                value = aim.transform;
            }
            // Audio splits into two options; for example {0.5, 2} becomes volume 0.5 and pitch 2.
            var kv = key == "audio" ? new List<object> { "volume", v[0], "pitch", v[1] } : new List<object> { key, value };
            kv.AddRange(new object[] { "time", time });
            // Extras such as easetype linear reach only FULL types, which is why the numbered
            // types are only checked for being part way at the midpoint.
            if (Full(type)) kv.AddRange(more);
            return kv.ToArray();
        }

        static Vector3 V3(float[] v) { return new Vector3(v[0], v[1], v[2]); }
        static float[] F(Vector3 v) { return new[] { v.x, v.y, v.z }; }

        /// <summary>
        /// Reads box's state in the field order that Opts and the expected arrays use; any prop not
        /// listed falls through to audio volume and pitch.
        /// </summary>
        float[] Read(string prop)
        {
            Transform t = box.transform;
            if (prop == "position") return F(t.position);
            if (prop == "euler") return F(t.eulerAngles);
            if (prop == "scale") return F(t.localScale);
            if (prop == "color")
            {
                Color c = box.GetComponent<Renderer>().material.color;
                return new[] { c.r, c.g, c.b, c.a };
            }
            var s = box.GetComponent<AudioSource>();
            return new[] { s.volume, s.pitch };
        }

        static bool Close(float[] a, float[] b, string prop, float tol = 1e-3f)
        {
            // Zip stops at the shorter array. For euler the gap is Mathf.DeltaAngle, so 359 and -1
            // count as equal; other props use the plain difference.
            return a.Zip(b, (x, y) => prop == "euler" ? Mathf.DeltaAngle(x, y) : y - x).All(d => Math.Abs(d) <= tol);
        }

        static void Near(float[] expected, float[] actual, string prop = null, float tol = 1e-3f)
        {
            // Puts both arrays in the message so a failing row shows what was read; a null prop
            // means the plain difference.
            Assert.True(Close(expected, actual, prop, tol), "expected " + string.Join(", ", expected) + " got " + string.Join(", ", actual));
        }

        /// <summary>
        /// Each row gives the type, the prop Read returns, the option key, its value, what the prop
        /// must read right after start (null to skip) and the end value. RotateBy counts in turns,
        /// so 0.5 ends at 180 degrees.
        /// </summary>
        [Theory] // T1–T5, T10, T11, T30, T31, T40, T41, T45, T46, T48, T49, T52, T54–T57
        [InlineData(typeof(iTweenRotateAdd2), "euler", "amount", new[] { 0f, 90, 0 }, null, new[] { 0f, 90, 0 })]
        [InlineData(typeof(iTweenRotateAdd), "euler", "amount", new[] { 0f, 90, 0 }, null, new[] { 0f, 90, 0 })]
        [InlineData(typeof(iTweenRotateBy2), "euler", "amount", new[] { 0f, 0.5f, 0 }, null, new[] { 0f, 180, 0 })]
        [InlineData(typeof(iTweenRotateBy), "euler", "amount", new[] { 0f, 0.5f, 0 }, null, new[] { 0f, 180, 0 })]
        [InlineData(typeof(iTweenRotateFrom2), "euler", "rotation", new[] { 0f, 90, 0 }, new[] { 0f, 90, 0 }, new[] { 0f, 0, 0 })]
        [InlineData(typeof(iTweenRotateFrom), "euler", "rotation", new[] { 0f, 90, 0 }, new[] { 0f, 90, 0 }, new[] { 0f, 0, 0 })]
        [InlineData(typeof(iTweenMoveFrom2), "position", "position", new[] { 5f, 0, 0 }, new[] { 5f, 0, 0 }, new[] { 1f, 1, 1 })]
        [InlineData(typeof(iTweenMoveFrom), "position", "position", new[] { 5f, 0, 0 }, new[] { 5f, 0, 0 }, new[] { 1f, 1, 1 })]
        [InlineData(typeof(iTweenMoveTo2), "position", "position", new[] { 10f, 0, 0 }, null, new[] { 10f, 0, 0 })]
        [InlineData(typeof(iTweenMoveTo), "position", "position", new[] { 10f, 0, 0 }, null, new[] { 10f, 0, 0 })]
        [InlineData(typeof(iTweenAudioFrom2), "audio", "audio", new[] { 0.5f, 2 }, new[] { 0.5f, 2 }, new[] { 1f, 1 })]
        [InlineData(typeof(iTweenAudioFrom), "audio", "audio", new[] { 0.5f, 2 }, new[] { 0.5f, 2 }, new[] { 1f, 1 })]
        [InlineData(typeof(iTweenAudioTo2), "audio", "audio", new[] { 0.5f, 2 }, null, new[] { 0.5f, 2 })]
        [InlineData(typeof(iTweenAudioTo), "audio", "audio", new[] { 0.5f, 2 }, null, new[] { 0.5f, 2 })]
        [InlineData(typeof(iTweenColorFrom2), "color", "color", new[] { 1f, 0, 0, 1 }, new[] { 1f, 0, 0, 1 }, new[] { 1f, 1, 1, 1 })]
        [InlineData(typeof(iTweenColorFrom), "color", "color", new[] { 1f, 0, 0, 1 }, new[] { 1f, 0, 0, 1 }, new[] { 1f, 1, 1, 1 })]
        [InlineData(typeof(iTweenColorTo2), "color", "color", new[] { 1f, 0, 0, 1 }, null, new[] { 1f, 0, 0, 1 })]
        [InlineData(typeof(iTweenColorTo), "color", "color", new[] { 1f, 0, 0, 1 }, null, new[] { 1f, 0, 0, 1 })]
        [InlineData(typeof(iTweenFadeFrom2), "color", "alpha", new[] { 0f }, new[] { 1f, 1, 1, 0 }, new[] { 1f, 1, 1, 1 })]
        [InlineData(typeof(iTweenFadeFrom), "color", "alpha", new[] { 0f }, new[] { 1f, 1, 1, 0 }, new[] { 1f, 1, 1, 1 })]
        [InlineData(typeof(iTweenFadeTo2), "color", "alpha", new[] { 0f }, null, new[] { 1f, 1, 1, 0 })]
        [InlineData(typeof(iTweenFadeTo), "color", "alpha", new[] { 0f }, null, new[] { 1f, 1, 1, 0 })]
        [InlineData(typeof(iTweenLookFrom2), "euler", "looktarget", new[] { 11f, 1, 1 }, new[] { 0f, 90, 0 }, new[] { 0f, 0, 0 })]
        [InlineData(typeof(iTweenLookFrom), "euler", "looktarget", new[] { 11f, 1, 1 }, new[] { 0f, 90, 0 }, new[] { 0f, 0, 0 })]
        [InlineData(typeof(iTweenLookTo2), "euler", "looktarget", new[] { 11f, 1, 1 }, null, new[] { 0f, 90, 0 })]
        [InlineData(typeof(iTweenLookTo), "euler", "looktarget", new[] { 11f, 1, 1 }, null, new[] { 0f, 90, 0 })]
        [InlineData(typeof(iTweenMoveAdd2), "position", "amount", new[] { 1f, 2, 3 }, null, new[] { 2f, 3, 4 })]
        [InlineData(typeof(iTweenMoveAdd), "position", "amount", new[] { 1f, 2, 3 }, null, new[] { 2f, 3, 4 })]
        [InlineData(typeof(iTweenMoveBy2), "position", "amount", new[] { 1f, 2, 3 }, null, new[] { 2f, 3, 4 })]
        [InlineData(typeof(iTweenMoveBy), "position", "amount", new[] { 1f, 2, 3 }, null, new[] { 2f, 3, 4 })]
        [InlineData(typeof(iTweenRotateTo2), "euler", "rotation", new[] { 0f, 90, 0 }, null, new[] { 0f, 90, 0 })]
        [InlineData(typeof(iTweenRotateTo), "euler", "rotation", new[] { 0f, 90, 0 }, null, new[] { 0f, 90, 0 })]
        [InlineData(typeof(iTweenScaleAdd2), "scale", "amount", new[] { 1f, 0, 0 }, null, new[] { 2f, 1, 1 })]
        [InlineData(typeof(iTweenScaleAdd), "scale", "amount", new[] { 1f, 0, 0 }, null, new[] { 2f, 1, 1 })]
        [InlineData(typeof(iTweenScaleBy2), "scale", "amount", new[] { 2f, 2, 2 }, null, new[] { 2f, 2, 2 })]
        [InlineData(typeof(iTweenScaleBy), "scale", "amount", new[] { 2f, 2, 2 }, null, new[] { 2f, 2, 2 })]
        [InlineData(typeof(iTweenScaleFrom2), "scale", "scale", new[] { 3f, 3, 3 }, new[] { 3f, 3, 3 }, new[] { 1f, 1, 1 })]
        [InlineData(typeof(iTweenScaleFrom), "scale", "scale", new[] { 3f, 3, 3 }, new[] { 3f, 3, 3 }, new[] { 1f, 1, 1 })]
        [InlineData(typeof(iTweenScaleTo2), "scale", "scale", new[] { 3f, 3, 3 }, null, new[] { 3f, 3, 3 })]
        [InlineData(typeof(iTweenScaleTo), "scale", "scale", new[] { 3f, 3, 3 }, null, new[] { 3f, 3, 3 })]
        public void TweenCarriesThePropertyToItsEndOverTime(Type type, string prop, string key, float[] value, float[] first, float[] last)
        {
            // Time is 1 s, with linear easing for FULL types, so the midpoint check below can be
            // an average of start and end.
            var b = Block(type, box, Opts(type, key, value, 1f, "easetype", "linear"));
            // Fires In once; Out must be reported at once, even though the tween carries on over
            // later frames.
            Run(b, "In");
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
            float[] start = Read(prop);
            // From tweens jump to their from value on start; for example MoveFrom puts box at
            // (5,0,0) before it travels back to (1,1,1).
            if (first != null) Near(first, start, prop);
            Frames(25);
            float[] mid = Read(prop);
            // Expects the 25 frames to cover half of the 1 s time, so RotateBy from (0,0,0) to
            // (0,180,0) must read (0,90,0). Numbered types only need to be strictly between start
            // and end.
            if (Full(type)) Near(start.Zip(last, (s, e) => (s + e) / 2).ToArray(), mid, prop);
            else Assert.False(Close(mid, start, prop) || Close(mid, last, prop));
            // 60 frames in all, so every tween must have arrived.
            Frames(35);
            Near(last, Read(prop), prop);
            // The iTween component must be removed once its only tween ends.
            Assert.Null(box.GetComponent<iTween>());
        }

        [Theory] // T6, T12, T32, T42, T47, T53, T58
        [InlineData(typeof(iTweenMoveUpdate2), "position", "position", new[] { 10f, 0, 0 }, new[] { 10f, 0, 0 })]
        [InlineData(typeof(iTweenMoveUpdate), "position", "position", new[] { 10f, 0, 0 }, new[] { 10f, 0, 0 })]
        [InlineData(typeof(iTweenAudioUpdate2), "audio", "audio", new[] { 0.5f, 2 }, new[] { 0.5f, 2 })]
        [InlineData(typeof(iTweenAudioUpdate), "audio", "audio", new[] { 0.5f, 2 }, new[] { 0.5f, 2 })]
        [InlineData(typeof(iTweenColorUpdate2), "color", "color", new[] { 1f, 0, 0, 1 }, new[] { 1f, 0, 0, 1 })]
        [InlineData(typeof(iTweenColorUpdate), "color", "color", new[] { 1f, 0, 0, 1 }, new[] { 1f, 0, 0, 1 })]
        [InlineData(typeof(iTweenFadeUpdate2), "color", "alpha", new[] { 0f }, new[] { 1f, 1, 1, 0 })]
        [InlineData(typeof(iTweenFadeUpdate), "color", "alpha", new[] { 0f }, new[] { 1f, 1, 1, 0 })]
        [InlineData(typeof(iTweenLookUpdate2), "euler", "looktarget", new[] { 11f, 1, 1 }, new[] { 0f, 90, 0 })]
        [InlineData(typeof(iTweenLookUpdate), "euler", "looktarget", new[] { 11f, 1, 1 }, new[] { 0f, 90, 0 })]
        [InlineData(typeof(iTweenRotateUpdate2), "euler", "rotation", new[] { 0f, 90, 0 }, new[] { 0f, 90, 0 })]
        [InlineData(typeof(iTweenRotateUpdate), "euler", "rotation", new[] { 0f, 90, 0 }, new[] { 0f, 90, 0 })]
        [InlineData(typeof(iTweenScaleUpdate2), "scale", "scale", new[] { 2f, 3, 4 }, new[] { 2f, 3, 4 })]
        [InlineData(typeof(iTweenScaleUpdate), "scale", "scale", new[] { 2f, 3, 4 }, new[] { 2f, 3, 4 })]
        public void UpdateCalledEveryFrameStepsPartWayAndArrives(Type type, string prop, string key, float[] value, float[] last)
        {
            // No extras for any type, so even FULL update blocks get only the key and a time of
            // 0.5.
            var b = Block(type, box, Opts(type, key, value, 0.5f));
            // Each frame then enters In, which the 300 Out triggers asserted below rely on.
            graph.ConnectUpdate(b, "In");
            float[] start = Read(prop);
            // One frame with no trigger fired directly; the update wiring enters In for it.
            Run(b, null, 1);
            float[] one = Read(prop);
            // After one frame the value must have moved but not yet arrived.
            Assert.False(Close(one, start, prop) || Close(one, last, prop));
            Frames(299);
            Near(last, Read(prop), prop);
            Assert.Null(box.GetComponent<iTween>());
            // One Out per frame: 1 frame plus 299 frames gives 300.
            Assert.Equal(Enumerable.Repeat("Out", 300), b.FiredTriggers);
        }

        [Theory] // T7–T9, T59–T61
        [InlineData(typeof(iTweenPunchPosition2), "position", new[] { 1f, 0, 0 })]
        [InlineData(typeof(iTweenPunchPosition), "position", new[] { 1f, 0, 0 })]
        [InlineData(typeof(iTweenPunchRotation2), "euler", new[] { 0f, 30, 0 })]
        [InlineData(typeof(iTweenPunchRotation), "euler", new[] { 0f, 30, 0 })]
        [InlineData(typeof(iTweenPunchScale2), "scale", new[] { 1f, 0, 0 })]
        [InlineData(typeof(iTweenPunchScale), "scale", new[] { 1f, 0, 0 })]
        [InlineData(typeof(iTweenShakePosition2), "position", new[] { 1f, 2, 0 })]
        [InlineData(typeof(iTweenShakePosition), "position", new[] { 1f, 2, 0 })]
        [InlineData(typeof(iTweenShakeRotation2), "euler", new[] { 0f, 30, 0 })]
        [InlineData(typeof(iTweenShakeRotation), "euler", new[] { 0f, 30, 0 })]
        [InlineData(typeof(iTweenShakeScale2), "scale", new[] { 1f, 1, 0 })]
        [InlineData(typeof(iTweenShakeScale), "scale", new[] { 1f, 1, 0 })]
        public void PunchAndShakeStayWithinAmountAndEndAtTheStart(Type type, string prop, float[] amount)
        {
            // Time is 1 s and no extras are passed, so FULL and numbered types get the same two
            // options.
            var b = Block(type, box, Opts(type, "amount", amount, 1f));
            Run(b, "In");
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
            float[] start = Read(prop);
            bool moved = false;
            for (int i = 0; i < 50; i++)
            {
                Frames(1);
                float[] now = Read(prop);
                // At least one of the 50 sampled frames must differ from the start.
                moved |= !Close(now, start, prop);
                for (int k = 0; k < 3; k++)
                    Assert.InRange(prop == "euler" ? Mathf.DeltaAngle(start[k], now[k]) : now[k] - start[k], -amount[k] - 1e-3f, amount[k] + 1e-3f);
            }
            Assert.True(moved);
            // Ten more frames bring the total to 60, by which punch and shake must settle back on
            // the start.
            Frames(10);
            Near(start, Read(prop), prop);
            Assert.Null(box.GetComponent<iTween>());
        }

        [Theory] // FULL options: Delay, EaseType and LoopType read whatever their case, their values given as text
        [InlineData("loop", 2f)]
        [InlineData("pingPong", 4f)]
        public void FullOptionsDelayThenLoopOrPingPong(string looptype, float x)
        {
            // iTweenMoveTo is FULL, so these become variables: x goes from 1 to 5 over 0.5 s after
            // a 0.25 s delay.
            var b = Block(typeof(iTweenMoveTo), box, "position", new Vector3(5, 1, 1), "Time", 0.5f, "Delay", 0.25f,
                "EaseType", "linear", "LoopType", looptype);
            // One 0.125 s frame falls inside the delay, so x must still be 1.
            Run(b, "In", 1, 0.125f);
            Assert.Equal(1f, box.transform.position.x);
            Frames(6, 0.125f); // 0.25 s delay, a whole run of 0.5 s, then a quarter of the next
            // Elapsed 0.875 s leaves a quarter of a run. Loop restarts from 1, giving 1 + 0.25 * 4
            // = 2; pingPong heads back from 5, giving 5 - 0.25 * 4 = 4.
            Assert.Equal(x, box.transform.position.x, 3);
            // A looping tween never ends, so its component stays.
            Assert.NotNull(box.GetComponent<iTween>());
        }

        /// <summary>
        /// Stab2 takes its delay under the key time, Stab under delay.
        /// </summary>
        [Theory] // T62
        [InlineData(typeof(iTweenStab2), "time")]
        [InlineData(typeof(iTweenStab), "delay")]
        public void StabPlaysTheClipOnceAfterTheDelay(Type type, string delayKey)
        {
            var speaker = new GameObject("speaker");
            var clip = new AudioClip();
            // speaker has no AudioSource, so the block must add one itself.
            var b = Block(type, speaker, "audioClip", clip, delayKey, 0.1f);
            Run(b, "In", 4);
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
            // The test expects these four frames to fall inside the 0.1 s delay, so no source may
            // exist yet.
            Assert.Null(speaker.GetComponent<AudioSource>());
            Frames(10);
            // Exactly one one-shot of that clip, so it is played once and not every frame.
            Assert.Equal(new[] { clip }, speaker.GetComponent<AudioSource>().oneShots.Select(s => s.clip));
        }

        [Fact] // T65
        public void ValueToSendsValuesFromToOverTime()
        {
            // The receiver sits on the target, so onupdate Got reaches it.
            var receiver = box.AddComponent<ValueReceiver>();
            // The ease is passed as the enum value rather than as text.
            var b = Block(typeof(iTweenValueTo), box, "from", 0f, "to", 10f, "time", 1f, "easetype", iTween.EaseType.linear, "onupdate", "Got");
            Run(b, "In", 25);
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
            // Expects 25 frames to be half of 1 s, so with linear ease the last value is 5 to two
            // decimals.
            Assert.Equal(5f, receiver.got.Last(), 2);
            Frames(35);
            // The end value must be sent exactly, not just approximately.
            Assert.Equal(10f, receiver.got.Last());
            // Sorting must leave the list unchanged, so no value ever went down.
            Assert.Equal(receiver.got.OrderBy(v => v), receiver.got);
        }

        /// <summary>
        /// With speed 2 and a 0.05 s frame the step factor is 0.1. A Rect (0,0,10,10) moving toward
        /// (10,20,30,40) therefore gives (1,2,12,13).
        /// </summary>
        [Theory] // T17, T18, T19, T43: current + (target - current) * speed * deltaTime
        [InlineData(typeof(iTweenFloatUpdate), new[] { 0f }, new[] { 10f }, new[] { 1f })]
        [InlineData(typeof(iTweenVector2Update), new[] { 0f, 0 }, new[] { 10f, 20 }, new[] { 1f, 2 })]
        [InlineData(typeof(iTweenVector3Update), new[] { 0f, 0, 0 }, new[] { 10f, 20, 30 }, new[] { 1f, 2, 3 })]
        [InlineData(typeof(iTweenRectUpdate), new[] { 0f, 0, 10, 10 }, new[] { 10f, 20, 30, 40 }, new[] { 1f, 2, 12, 13 })]
        public void EasedStepMovesEachFieldBySpeedTimesDeltaTime(Type type, float[] current, float[] target, float[] expected)
        {
            // Four floats mean a Rect here, not a Color as they do in Opts.
            Func<float[], object> value = v => v.Length == 1 ? v[0] : v.Length == 2 ? new Vector2(v[0], v[1])
                : v.Length == 3 ? (object)V3(v) : new Rect(v[0], v[1], v[2], v[3]);
            // No target, since these blocks only compute a Result.
            var b = Block(type, null, "currentValue", value(current), "targetValue", value(target), "speed", 2f);
            // One 0.05 s frame runs first, so the block's step uses that delta time.
            Frames(1, 0.05f);
            Run(b, "In");
            object r = Get(b, "Result");
            // Turns Result back into floats by its runtime type; anything that is not a float,
            // Vector2 or Vector3 is cast to Rect.
            float[] got = r is float ? new[] { (float)r } : r is Vector2 ? new[] { ((Vector2)r).x, ((Vector2)r).y }
                : r is Vector3 ? F((Vector3)r) : new[] { ((Rect)r).x, ((Rect)r).y, ((Rect)r).width, ((Rect)r).height };
            // A tight tolerance, since each expected value is the exact arithmetic of a single
            // step.
            Near(expected, got, null, 1e-5f);
            Assert.Equal("Out", b.FiredTriggers.Single());
        }

        [Theory] // T20, T21, T22
        [InlineData("iTweenEaseTypeClass", 32)]
        [InlineData("iTweenLoopTypeClass", 3)]
        [InlineData("iTweeNamedValueColorClass", 4)]
        public void ValueGetterOutReadsTheMemberOfItsTitle(string prefix, int count)
        {
            // The regex takes the prefix plus optional digits only; ^ and $ keep out longer names
            // that merely start with the prefix.
            var types = typeof(iTweenMoveTo).Assembly.GetTypes().Where(t => Regex.IsMatch(t.Name, "^" + prefix + @"\d*$")).ToList();
            Assert.Equal(count, types.Count);
            foreach (var type in types)
            {
                var b = graph.Place(type);
                var pin = Pin(b, "Out");
                // The Out pin's label is an enum member name and its type is the enum, so each
                // block must output the member named by its own title. Enum.Parse throws if the
                // label names no member.
                Assert.Equal(Enum.Parse(pin.Type, pin.Label), Get(b, "Out"));
            }
        }

        // A: MoveTo box (name "a"), B: RotateTo box ("b"), both started by one wired chain; C: ScaleTo child ("a").
        LogicBlock[] StartThree()
        {
            // No time option, so all three use the block default; the control tests expect that to
            // finish within 60 frames.
            var a = Block(typeof(iTweenMoveTo), box, "position", new Vector3(10, 0, 0), "name", "a");
            var b = Block(typeof(iTweenRotateTo), box, "rotation", new Vector3(0, 90, 0), "name", "b");
            // C shares the name a with A, so a name filter on box alone catches only A, while
            // includechildren or a targetless block catches both.
            var c = Block(typeof(iTweenScaleTo), child, "scale", new Vector3(3, 3, 3), "name", "a");
            // Wiring A's Out to B's In lets one firing of A start both; C is entered separately.
            graph.Connect(a, "Out", b, "In");
            return new[] { a, b, c };
        }

        /// <summary>
        /// Same order as StartThree, Ends and the letters A, B, C.
        /// </summary>
        float[][] Three() { return new[] { F(box.transform.position), F(box.transform.eulerAngles), F(child.transform.localScale) }; }

        /// <summary>
        /// Where A, B and C come to rest if nothing holds them.
        /// </summary>
        static readonly float[][] Ends = { new[] { 10f, 0, 0 }, new[] { 0f, 90, 0 }, new[] { 3f, 3, 3 } };

        LogicBlock Control(Type type, bool onBox, string kind, bool? children, string name)
        {
            // Each filter is added only when given, so a null kind, children or name leaves that
            // option off. onBox false places the block with no target, which the rows expect to
            // act on every tween.
            var kv = new List<object>();
            if (kind != null) kv.AddRange(new object[] { "type", kind });
            if (children != null) kv.AddRange(new object[] { "includechildren", children.Value });
            if (name != null) kv.AddRange(new object[] { "name", name });
            return Block(type, onBox ? box : null, kv.ToArray());
        }

        [Theory] // T15, T63, T64: the matching tweens hold where they are, the others run to their end
        [InlineData(typeof(iTweenPause), true, null, null, null, "AB")]
        [InlineData(typeof(iTweenPause2), true, null, true, null, "ABC")]
        [InlineData(typeof(iTweenPause3), true, "rotate", null, null, "B")]
        [InlineData(typeof(iTweenPause4), true, "scale", true, null, "C")]
        [InlineData(typeof(iTweenPause5), false, null, null, null, "ABC")]
        [InlineData(typeof(iTweenStop), true, null, null, null, "AB")]
        [InlineData(typeof(iTweenStop2), true, null, true, null, "ABC")]
        [InlineData(typeof(iTweenStop3), true, "rotate", null, null, "B")]
        [InlineData(typeof(iTweenStop4), true, "scale", true, null, "C")]
        [InlineData(typeof(iTweenStop5), false, null, null, null, "ABC")]
        [InlineData(typeof(iTweenStop6), false, "move", null, null, "A")]
        [InlineData(typeof(iTweenStopByName1), true, null, true, "a", "AC")]
        [InlineData(typeof(iTweenStopByName2), true, null, null, "a", "A")]
        [InlineData(typeof(iTweenStopByName3), false, null, null, "a", "AC")]
        public void PauseAndStopHoldTheMatchingTweens(Type type, bool onBox, string kind, bool? children, string name, string held)
        {
            var s = StartThree();
            var ctl = Control(type, onBox, kind, children, name);
            // ctl fires from C's Out, so it acts as soon as C starts.
            graph.Connect(s[2], "Out", ctl, "In");
            // A and B run for 5 frames before C is started.
            Run(s[0], "In", 5);
            s[2].Enter("In");
            // Snapshot just after ctl acts; held tweens must still read these values 60 frames
            // later.
            float[][] then = Three();
            Frames(60);
            Assert.Equal("Out", ctl.FiredTriggers.Single());
            float[][] now = Three();
            // Letter i of ABC picks the expectation: held AC keeps box position and child scale
            // but lets the rotation reach (0,90,0). All three use the euler compare, which equals
            // the plain difference for small gaps.
            for (int i = 0; i < 3; i++) Near(held.Contains("ABC"[i]) ? then[i] : Ends[i], now[i], "euler");
            // Paused tweens stay alive and counted; after a stop the held ones are removed and the
            // rest have ended, so the count is 0.
            Assert.Equal(type.Name.StartsWith("iTweenPause") ? held.Length : 0, iTween.Count());
        }

        [Theory] // T16
        [InlineData(typeof(iTweenResume), true, null, null, "AB")]
        [InlineData(typeof(iTweenResume2), true, null, true, "ABC")]
        [InlineData(typeof(iTweenResume3), true, "rotate", null, "B")]
        [InlineData(typeof(iTweenResume4), true, "scale", true, "C")]
        [InlineData(typeof(iTweenResume5), false, null, null, "ABC")]
        public void ResumeContinuesTheMatchingPausedTweens(Type type, bool onBox, string kind, bool? children, string resumed)
        {
            var s = StartThree();
            // A targetless Pause5 fired from C's Out pauses all three, as in the pause rows.
            var pause = Place<iTweenPause5>();
            graph.Connect(s[2], "Out", pause, "In");
            // ctl is not wired; it is run by hand once everything is paused.
            var ctl = Control(type, onBox, kind, children, null);
            Run(s[0], "In", 5);
            s[2].Enter("In");
            float[][] then = Three();
            Frames(10);
            // Ten frames with no change show the pause held before resuming.
            for (int i = 0; i < 3; i++) Near(then[i], Three()[i], "euler");
            // Fires the resume and runs 60 frames for the resumed tweens to finish.
            Run(ctl, "In", 60);
            Assert.Equal("Out", ctl.FiredTriggers.Single());
            float[][] now = Three();
            for (int i = 0; i < 3; i++) Near(resumed.Contains("ABC"[i]) ? Ends[i] : then[i], now[i], "euler");
            // Resumed tweens finish and drop out, while those still paused remain counted.
            Assert.Equal(3 - resumed.Length, iTween.Count());
        }

        [Theory] // T33: two tweens on box (one a move), one on child
        [InlineData(typeof(iTweenCount), false, null, 3)]
        [InlineData(typeof(iTweenCount2), false, "move", 1)]
        [InlineData(typeof(iTweenCount3), true, null, 2)]
        [InlineData(typeof(iTweenCount4), true, "move", 1)]
        public void CountCountsTheMatchingTweens(Type type, bool onBox, string kind, int expected)
        {
            var s = StartThree();
            // Count blocks take the same filters but no name.
            var count = Control(type, onBox, kind, null, null);
            graph.Connect(s[2], "Out", count, "In");
            Run(s[0], "In");
            s[2].Enter("In");
            // Targetless counts all 3, on box counts A and B but not child's C, and move narrows
            // either case to A.
            Assert.Equal(expected, Get(count, "Result"));
            Assert.Equal("Out", count.FiredTriggers.Single());
        }

        [Fact] // T44
        public void InitSetsUpTheTargetWithoutTweening()
        {
            // No options: Init takes only a target.
            var b = Block(typeof(iTweenInit), box);
            Run(b, "In", 10);
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
            // The component is added but no tween runs, so box stays at (1,1,1) and the count is
            // 0.
            Assert.NotNull(box.GetComponent<iTween>());
            Assert.Equal(Vector3.one, box.transform.position);
            Assert.Equal(0, iTween.Count());
        }

        [Theory] // each template's null-target path
        [InlineData(typeof(iTweenMoveTo2))]
        [InlineData(typeof(iTweenMoveTo))]
        [InlineData(typeof(iTweenStop))]
        [InlineData(typeof(iTweenInit))]
        public void NullTargetFiresErrorTargetIsNull(Type type)
        {
            // Placed without Block, so target is never set.
            var b = graph.Place(type);
            Run(b, "In");
            // Only Error fires, never Out, and the message pin holds the fixed text target is
            // null.
            Assert.Equal(new[] { "Error" }, b.FiredTriggers);
            Assert.Equal("target is null", Get(b, "Error message"));
        }
    }
}
