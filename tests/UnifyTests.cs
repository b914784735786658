/*
 * Checks the Unify scene blocks: directions, billboards, pushing bodies, line drawing, screen
 * raycasts, tiled and clip animation, subtitles, key toggles, camera framing, look, follow and
 * orbit cameras, character controllers, path followers, line of sight and wheel alignment. Each
 * test builds a small scene of transforms and colliders, places a block, sets its pins and either
 * enters a trigger once or wires it to the frame update with ConnectUpdate and plays frames.
 * Assertions compare positions and rotations within a tolerance through Near, read output pins
 * through Get, and compare the fired trigger list. The closing theory drives every block through
 * an empty input and checks the Error trigger and its message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Unify;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class UnifyTests : Harness
    {
        /// <summary>
        /// Creates an empty named object at a world position.
        /// </summary>
        static Transform At(string name, Vector3 position)
        {
            var t = new GameObject(name).transform;
            t.position = position;
            return t;
        }

        /// <summary>
        /// Passes when the vectors are under tolerance apart; the failure message prints both to
        /// four decimals.
        /// </summary>
        static void Near(Vector3 expected, Vector3 actual, float tolerance = 1e-3f)
        {
            Assert.True((expected - actual).magnitude < tolerance, "expected " + expected.ToString("F4") + ", got " + actual.ToString("F4"));
        }

        [Theory] // U6
        [InlineData(false, 5f)]
        [InlineData(true, 1f)]
        public void GetDirectionGivesFromMinusTo(bool normalized, float z)
        {
            var b = Place<GetDirection>();
            Set(b, "From", At("from", new Vector3(0, 0, 5)));
            Set(b, "To", At("to", Vector3.zero));
            Set(b, "Normalized", normalized);
            Run(b, "Billboard");
            // From minus To is (0, 0, 5) − (0, 0, 0) = (0, 0, 5); normalized it becomes (0, 0, 1).
            Assert.Equal(new Vector3(0, 0, z), (Vector3)Get(b, "Direction"));
            Assert.Equal(new[] { "Done" }, b.FiredTriggers);
        }

        [Fact] // U7: a null entry only records its message
        public void BillboardTurnsEachTargetToTheCameraThenFiresDone()
        {
            var b = Place<Billboard>();
            Transform a = At("a", new Vector3(0, 1, 5)), c = At("c", new Vector3(5, 1, -10));
            var seen = new List<object>();
            graph.Fired += (block, t) => { if (t == "Next") seen.Add(Get(b, "out_target")); };
            Set(b, "Targets", new[] { a, null, c });
            Run(b, "Billboard");
            // The null middle entry is skipped, and each other target's forward points at the main
            // camera.
            foreach (var t in new[] { a, c }) Near((Camera.main.transform.position - t.position).normalized, t.forward);
            Assert.Equal(new object[] { a, c }, seen);
            Assert.Equal(new[] { "Next", "Next", "Done" }, b.FiredTriggers);
            // Next fires once per non-null target with out_target already set; the null at index 1
            // only fills the Error pin, fires no Error trigger, and Done still closes the run.
            Assert.Equal("Targets[1] is null", Get(b, "Error"));
        }

        [Theory] // U8
        [InlineData(false, 0f, new[] { "OnControllerColliderHit", "Done" }, "No Problem", 0.5f)]
        [InlineData(true, 0f, new[] { "OnControllerColliderHit" }, "No rigidbody or is Kinematic", 0f)]
        [InlineData(false, -1f, new[] { "OnControllerColliderHit" }, "Is lower than character", 0f)]
        public void PushBodiesGivesAHitBodyASidewaysImpulse(bool kinematic, float down, string[] fired, string error, float vx)
        {
            var ball = At("ball", new Vector3(1, 0, 0)).gameObject;
            ball.AddComponent<SphereCollider>();
            var body = ball.AddComponent<Rigidbody>();
            body.isKinematic = kinematic;
            var hero = new GameObject("hero").AddComponent<CharacterController>();
            var b = Place<pushbodies>();
            // A null entry only plays the graph; the block reacts to the hit caused by the
            // controller's Move.
            Run(b, null);
            hero.Move(new Vector3(0.5f, down, 0));
            Assert.Equal(fired, b.FiredTriggers);
            Assert.Equal(error, Get(b, "Error"));
            // The 0.5 sideways move hands the ball an x velocity of 0.5; a kinematic body or a
            // downward move of −1 leaves it at rest, writes the reason to Error and skips Done.
            Assert.Equal(new Vector3(vx, 0, 0), body.velocity);
        }

        [Fact] // U9
        public void DrawLineBlocksPutAVertexOnEachTargetOrPoint()
        {
            var objects = Place<DrawLineBetween>();
            var points = Place<DrawLineBetweenVectors>();
            LineRenderer line1 = new GameObject("l1").AddComponent<LineRenderer>(), line2 = new GameObject("l2").AddComponent<LineRenderer>();
            line1.useWorldSpace = false;
            var child = At("child", Vector3.zero);
            child.parent = At("parent", new Vector3(10, 0, 0));
            child.localPosition = new Vector3(0, 1, 0);
            var pts = new[] { new Vector3(1, 2, 3), new Vector3(4, 5, 6) };
            Set(objects, "Targets", new[] { At("a", new Vector3(0, 0, 1)), child });
            Set(objects, "Line", line1);
            Set(points, "Points", pts);
            Set(points, "Line", line2);
            Run(objects, "Draw");
            Run(points, "Draw");
            // The child's local (0, 1, 0) under a parent at (10, 0, 0) is (10, 1, 0) in world
            // space, and the line is switched to world space although it was set to local.
            Assert.Equal(new[] { new Vector3(0, 0, 1), new Vector3(10, 1, 0) }, line1.positions);
            Assert.True(line1.useWorldSpace);
            Assert.Equal(pts, line2.positions);
            Assert.Equal(new[] { "Done" }, objects.FiredTriggers);
            Assert.Equal(new[] { "Done" }, points.FiredTriggers);
        }

        [Fact] // U10: a miss keeps the last hit
        public void ScreenPointHitsTheColliderUnderIt()
        {
            At("wall", new Vector3(0, 1, 0)).gameObject.AddComponent<SphereCollider>().radius = 1;
            var b = Place<Unify.ScreenPointToVector3>();
            Set(b, "Poisition", new Vector3(400, 300, 0));
            Run(b, "In");
            // The 1-radius wall at (0, 1, 0) is hit on its near face at z −1; the point (0, 0)
            // misses, fires No hit and keeps the last Position.
            Near(new Vector3(0, 1, -1), (Vector3)Get(b, "Position"));
            Set(b, "Poisition", Vector3.zero);
            b.Enter("In");
            Near(new Vector3(0, 1, -1), (Vector3)Get(b, "Position"));
            Assert.Equal(new[] { "On hit", "No hit" }, b.FiredTriggers);
        }

        [Fact] // U15
        public void AnimTiledShowsTheTileForTheTime()
        {
            var mat = new Material();
            var b = Place<AnimTiled>();
            Set(b, "Material", mat);
            Set(b, "Rows(x) And Colums(y)", new Vector2(4, 4));
            Set(b, "Frames Per Second", 1f);
            graph.Play();
            Frames(1, 5f);
            b.Enter("Animate");
            Assert.Equal(new Vector2(0.25f, 0.25f), mat.GetTextureScale("_MainTex"));
            // 5 s at 1 fps is tile 5 of a 4 × 4 sheet; scale is a quarter each way, x offset is (5
            // mod 4) × 0.25 = 0.25, and y 0.5 matches 1 − (1 + 1) × 0.25 with rows counted from
            // the top.
            Assert.Equal(new Vector2(0.25f, 0.5f), mat.GetTextureOffset("_MainTex"));
            Assert.Equal(new[] { "Done" }, b.FiredTriggers);
        }

        [Fact] // U16: the clip object wins over the name
        public void MatineePlaysAndStopsTheClip()
        {
            var anim = new GameObject("hero").AddComponent<Animation>();
            AnimationClip walk = new AnimationClip { name = "walk" }, run = new AnimationClip { name = "run" };
            anim.AddClip(walk, "walk");
            anim.AddClip(run, "run");
            var b = Place<matinee>();
            Set(b, "Animation", anim);
            Set(b, "clip", walk);
            Set(b, "clipname", "run");
            Run(b, "Play");
            // The walk clip object wins over the name run; after Stop, clearing clip makes Play
            // fall back to run, and each entry fires Done.
            Assert.True(anim.IsPlaying("walk") && !anim.IsPlaying("run"));
            b.Enter("Stop");
            Assert.False(anim.isPlaying);
            Set(b, "clip", null);
            b.Enter("Play");
            Assert.True(anim.IsPlaying("run"));
            Assert.Equal(new[] { "Done", "Done", "Done" }, b.FiredTriggers);
        }

        [Theory] // U17: with no manager, and with a GameManager object lacking it
        [InlineData(false)]
        [InlineData(true)]
        public void SubtitleFadesItsTextInThenOut(bool bareGameManager)
        {
            if (bareGameManager) new GameObject("GameManager");
            var b = Place<SubtitleBlock>();
            Set(b, "Text", "Hello");
            Set(b, "Length", 1f);
            Run(b, "Send", 25);
            // Both with no GameManager and with a bare one, an object of that name ends up
            // carrying the GUIText after 25 frames, 0.5 s.
            var text = GameObject.Find("GameManager").GetComponent<GUIText>();
            Assert.Equal("Hello", text.text);
            Assert.Equal(1f, text.material.color.a, 3);
            Frames(60);
            // Sixty more frames bring the total to 1.7 s, past Length 1, and the text has faded to
            // alpha 0 with a single Done.
            Assert.Equal(0f, text.material.color.a);
            Assert.Equal(new[] { "Done" }, b.FiredTriggers);
        }

        [Fact] // U18
        public void EachPressOfTheKeyFlipsTheTarget()
        {
            var target = new GameObject("box");
            var b = Place<testSelfActive>();
            Set(b, "Target", target);
            Set(b, "Key", KeyCode.Space);
            Run(b, null);
            Simulator.SetKey(KeyCode.Space, true);
            Frames(3);
            // Holding the key three frames flips the target once; releasing and pressing again
            // flips it back, so it toggles per press.
            Assert.False(target.activeSelf);
            Simulator.SetKey(KeyCode.Space, false);
            Frames(1);
            Simulator.SetKey(KeyCode.Space, true);
            Frames(1);
            Assert.True(target.activeSelf);
        }

        [Fact] // U19
        public void FrameBacksTheCameraOffByTheBoundsDiagonal()
        {
            var box = new GameObject("box").AddComponent<MeshRenderer>();
            box.transform.localScale = new Vector3(2, 2, 2);
            var b = Place<FrameObject>();
            Set(b, "Target", box);
            Set(b, "Smooth", false);
            Run(b, "Frame");
            // A box scaled by 2 has 2 × 2 × 2 bounds with diagonal √(4 + 4 + 4) = √12, so with
            // Smooth off the camera lands at once at (0, 0, −√12).
            Near(new Vector3(0, 0, -Mathf.Sqrt(12)), Camera.main.transform.position);
            Assert.Equal(new[] { "Done" }, b.FiredTriggers);
        }

        [Theory] // U20: smoothing turns deltaTime × Damping of the way
        [InlineData(false, 45f)]
        [InlineData(true, 13.5f)]
        public void SmoothLookAtTurnsTheCameraToTheTarget(bool smooth, float yaw)
        {
            var cam = Camera.main.transform;
            var b = Place<SmoothLookAtBlock>();
            Set(b, "Camera", cam);
            Set(b, "Target", At("t", new Vector3(10, 1, 0)));
            Set(b, "Smooth", smooth);
            graph.Play();
            graph.ConnectUpdate(b, "In");
            Frames(1, 0.05f);
            // The unsmoothed turn is 45°; smoothed at 0.05 s it moves 0.3 of the way, 13.5°, which
            // matches a Damping of 6.
            Assert.Equal(yaw, cam.eulerAngles.y, 2);
            Assert.Equal(new[] { "Exit" }, b.FiredTriggers);
        }

        [Fact] // U21
        public void SmoothFollowSettlesBehindTheTargetAtHeight()
        {
            var cam = Camera.main.transform;
            var target = At("car", Vector3.zero);
            var b = Place<SmoothFollowBlock>();
            Set(b, "Camera", cam);
            Set(b, "Target", target);
            graph.Play();
            graph.ConnectUpdate(b, "In");
            Frames(300);
            // After 300 frames the camera rests 5 up and 10 behind the target at the origin and
            // looks at it.
            Near(new Vector3(0, 5, -10), cam.position);
            Near((target.position - cam.position).normalized, cam.forward);
        }

        [Fact] // U21
        public void CarSmoothFollowSettlesBehindTheTargetsYaw()
        {
            var cam = Camera.main.transform;
            var car = At("car", Vector3.zero);
            car.eulerAngles = new Vector3(0, 90, 0);
            var b = Place<CarSmoothFollow>();
            Set(b, "Camera", cam);
            Set(b, "Target", car);
            Set(b, "Parent Rigidbody", car.gameObject.AddComponent<Rigidbody>());
            Set(b, "Distance", 10f);
            Set(b, "Height", 5f);
            Set(b, "Height Damping", 2f);
            graph.Play();
            graph.ConnectUpdate(b, "Controll");
            Frames(300);
            // A yaw of 90 puts behind along −x, so the camera settles at (−10, 5, 0) within 0.01.
            Near(new Vector3(-10, 5, 0), cam.position, 1e-2f);
            Near((car.position - cam.position).normalized, cam.forward);
            Assert.Equal("Done", b.FiredTriggers.Last());
        }

        [Theory] // U22: yaw 10 × 1 × 15, pitch 10 × −2 × 15 kept at −60
        [InlineData(typeof(MouseLook), "Mouse Look")]
        [InlineData(typeof(LookCustom), "Do")]
        public void LookBlocksTurnByInputTimesSensitivity(Type type, string entry)
        {
            var cam = Camera.main.transform;
            var b = graph.Place(type);
            Set(b, "Camera", cam);
            Simulator.SetAxis("Mouse X", 1);
            Simulator.SetAxis("Mouse Y", -2);
            if (b is LookCustom) Set(b, "Input", new Vector2(1, -2));
            graph.Play();
            for (int i = 0; i < 10; i++) b.Enter(entry);
            // Composition applies the 150° yaw about up after the −60° pitch about left; the
            // Rotation pin must equal the camera's localRotation, and each entry fires Exit.
            var expected = Quaternion.AngleAxis(150, Vector3.up) * Quaternion.AngleAxis(-60, Vector3.left);
            Assert.True(Quaternion.Angle(expected, cam.localRotation) < 0.2f);
            Assert.Equal(cam.localRotation, (Quaternion)Get(b, "Rotation"));
            Assert.Equal(Enumerable.Repeat("Exit", 10), b.FiredTriggers);
        }

        [Theory] // U22: a camera missing when the graph wakes is reported, not thrown
        [InlineData(typeof(MouseLook), null)]
        [InlineData(typeof(LookCustom), "Target is null")]
        public void LookBlocksReportACameraMissingAtWake(Type type, string message)
        {
            var b = graph.Place(type);
            Set(b, "Camera", null);
            graph.Play();
            Assert.Equal(new[] { "Error" }, b.FiredTriggers);
            // Play alone fires Error when Camera is empty; MouseLook has no error pin, so
            // GetVariable yields null and the message is null.
            Assert.Equal(message, b.GetVariable("error")?.Value);
        }

        [Theory] // U23: pitch 5 × 24 kept at 80; the distance eases in front of a wall; Exit sees the new outputs
        [InlineData(false, 5f)]
        [InlineData(true, 2.3f)]
        public void MouseOrbitSitsAtTheOrbitAnglesInFrontOfWalls(bool wall, float distance)
        {
            var rotation = Quaternion.Euler(80, 50, 0);
            if (wall) At("wall", rotation * Vector3.back * 3).gameObject.AddComponent<SphereCollider>();
            var b = Place<MouseOrbit>();
            Set(b, "Target", At("t", Vector3.zero));
            var cam = Camera.main.transform;
            var seen = new List<bool>();
            // At each fire the Position pin must already equal the camera position; five entries
            // plus fifty update frames make 55 checks.
            graph.Fired += (block, t) => seen.Add(Equals(Get(b, "Position"), cam.position));
            Simulator.SetAxis("Mouse X", 2);
            Simulator.SetAxis("Mouse Y", -10);
            graph.Play();
            // Five entries at Mouse X 2 reach the yaw of 50 in rotation; the axes are zeroed
            // before the update frames so only the distance keeps easing.
            for (int i = 0; i < 5; i++) b.Enter("Orbit");
            Simulator.SetAxis("Mouse X", 0);
            Simulator.SetAxis("Mouse Y", 0);
            graph.ConnectUpdate(b, "Orbit");
            Frames(50);
            // Without a wall the camera sits 5 out; a 0.5-radius wall centred 3 out along the same
            // line has its near face at 2.5, and the camera eases to 2.3.
            Near(rotation * Vector3.back * distance, cam.position);
            Assert.True(Quaternion.Angle(rotation, cam.rotation) < 0.2f);
            Assert.Equal(Enumerable.Repeat(true, 55), seen);
        }

        [Fact] // U24
        public void MaxCameraPansOrbitsZoomsAndFocuses()
        {
            var cam = Camera.main.transform;
            var t = At("t", Vector3.zero);
            var b = Place<maxCamera>();
            Set(b, "Target", t);
            graph.Play();
            graph.ConnectUpdate(b, "Do");
            Simulator.SetMouseButton(2, true);
            Simulator.SetAxis("Mouse X", 1);
            Frames(10);
            // Ten frames of middle-button drag at Mouse X 1 pan the target to x −3, 0.3 per frame.
            Near(new Vector3(-3, 0, 0), t.position);
            Simulator.SetKey(KeyCode.LeftAlt, true);
            Frames(1);
            Assert.Equal(0.4f, cam.eulerAngles.y, 2);
            // One frame with LeftAlt orbits to yaw 0.4 at distance √101 while still facing the
            // target.
            Assert.Equal(Mathf.Sqrt(101), Vector3.Distance(cam.position, t.position), 3);
            Near((t.position - cam.position).normalized, cam.forward);
            Simulator.SetKey(KeyCode.LeftAlt, false);
            Simulator.SetMouseButton(2, false);
            Simulator.SetAxis("Mouse ScrollWheel", -10);
            Frames(200);
            // Scrolling −10 for 200 frames stops the distance at 20.
            Assert.Equal(20f, Vector3.Distance(cam.position, t.position), 3);
            Simulator.SetAxis("Mouse ScrollWheel", 0);
            Set(b, "Move To", new Vector3(0, 0, 5));
            b.Enter("Focus On");
            Frames(300);
            Near(new Vector3(0, 0, 5), t.position);
            // Focus On eases the target to Move To over 300 frames, and every fired trigger is
            // Moved.
            Assert.All(b.FiredTriggers, f => Assert.Equal("Moved", f));
        }

        [Theory] // U25: fixed to the camera turned to +x, pitch ignored
        [InlineData(1f, 1f, false, 0.70710677f, 0.70710677f)]
        [InlineData(1f, 0f, true, 1f, 0f)]
        public void AxisDirectionIsAUnitVector(float v, float h, bool fix, float x, float z)
        {
            // Yaw 90 faces the camera along +x, with a 30° pitch.
            Camera.main.transform.eulerAngles = new Vector3(30, 90, 0);
            var b = Place<GetAndFixDirection>();
            b.AddCustomTrigger("Also");
            var hero = new GameObject("hero").AddComponent<CharacterController>();
            Set(b, "CharacterController", hero);
            Set(b, "Fix Direction", fix);
            Simulator.SetAxis("Vertical", v);
            Simulator.SetAxis("Horizontal", h);
            Run(b, "Move");
            // Unfixed, (h, 0, v) is normalized in world axes, (1, 0, 1)/√2; fixed to the camera,
            // the flattened forward gives (1, 0, 0).
            Near(new Vector3(x, 0, z), (Vector3)Get(b, "Move Direction"), 1e-5f);
            Assert.Same(hero, Get(b, "Character"));
            // The custom trigger added on the block fires after Done.
            Assert.Equal(new[] { "Done", "Also" }, b.FiredTriggers);
        }

        [Fact] // U26
        public void SimpleControllerWalksAtSpeedAndJumps()
        {
            var hero = new GameObject("hero").AddComponent<CharacterController>();
            var b = Place<SimpleCharCtrl>();
            Set(b, "CharacterController", hero);
            Simulator.SetAxis("Vertical", 1);
            graph.Play();
            graph.ConnectUpdate(b, "Move");
            Frames(51); // the first call only lands it
            // Fifty moving frames at 0.02 s are 1 s, and z 8 means 8 units per second.
            Assert.Equal(8f, hero.transform.position.z, 2);
            Assert.True(hero.isGrounded);
            Simulator.SetButton("Jump", true);
            Frames(1);
            Simulator.SetButton("Jump", false);
            Assert.True(hero.transform.position.y > 0);
            Frames(100);
            // One Jump frame lifts the hero, and 100 frames later it is grounded again.
            Assert.True(hero.isGrounded);
        }

        [Fact] // U26
        public void AdvancedControllerEasesToSpeedJumpsAndFalls()
        {
            var hero = new GameObject("hero").AddComponent<CharacterController>();
            var b = Place<AdvCharCtrl>();
            Set(b, "CharacterController", hero);
            Set(b, "Move Direction", new Vector3(0, 0, 1));
            graph.Play();
            graph.ConnectUpdate(b, "Move");
            Frames(50);
            // Easing up to speed leaves z between 6.5 and 8 after 50 frames.
            Assert.InRange(hero.transform.position.z, 6.5f, 8f);
            Assert.True(hero.isGrounded);
            b.Enter("Jump");
            Frames(1);
            Assert.True(hero.transform.position.y > 0);
            Frames(100);
            Assert.True(hero.isGrounded);
            // Ignoring Done, the triggers first appear in the order Moving, Jumped, Falling.
            Assert.Equal(new[] { "Moving", "Jumped", "Falling" }, b.FiredTriggers.Where(f => f != "Done").Distinct());
        }

        [Theory] // U27: the second frame is the first on the ground
        [InlineData(20f, "Far From Target", 10f)]
        [InlineData(10f, null, 6f)]
        [InlineData(3f, "Near Target", 0f)]
        public void FollowerWalksTowardTheTargetAtASpeedByDistance(float distance, string fired, float speed)
        {
            var npc = new GameObject("npc").AddComponent<CharacterController>();
            var b = Place<follower>();
            Set(b, "Character", npc);
            Set(b, "Target", At("goal", new Vector3(distance, 0, 0)));
            graph.Play();
            graph.ConnectUpdate(b, "Move");
            Frames(2);
            // Only the second frame moves the npc sideways, so x = speed × 0.02; 20 away gives
            // speed 10, 10 away 6, 3 away 0.
            Assert.Equal(speed * 0.02f, npc.transform.position.x, 4);
            Assert.Equal(new Vector3(speed, 0, 0), (Vector3)Get(b, "Move Direction"));
            // The first frame fires only Done; the second fires the range trigger, if any, and
            // then Done.
            Assert.Equal(new[] { "Done", fired, "Done" }.Where(f => f != null), b.FiredTriggers);
        }

        [Theory] // U28
        [InlineData(false, new[] { "Complete" })]
        [InlineData(true, new[] { "Complete", "Next" })]
        public void PathFollowerAimsAtTheCurrentPointAndAdvancesWithinPickDistance(bool loop, string[] atEnd)
        {
            var walker = At("w", new Vector3(0, 0, 1.9f));
            var path = new[] { new Vector3(0, 0, 2), new Vector3(2, 0, 2) };
            var b = Place<PathFollower>();
            Set(b, "Target", walker);
            Set(b, "Path", path);
            Set(b, "Pick Distance", 0.5f);
            Set(b, "Loop", loop);
            Run(b, "Move");
            Assert.Equal(path[0], Get(b, "Current Point"));
            // The first Move still aims at path[0], 0.1 away, along (0, 0, 1); the second switches
            // to path[1].
            Near(new Vector3(0, 0, 1), (Vector3)Get(b, "Move Direction"));
            b.Enter("Move");
            Assert.Equal(path[1], Get(b, "Current Point"));
            Near((path[1] - walker.position).normalized, (Vector3)Get(b, "Move Direction"));
            walker.position = path[1];
            b.Enter("Move");
            b.Enter("Move");
            // Past the first three triggers, the end of the path fires Complete, followed by Next
            // when Loop is on.
            Assert.Equal(atEnd, b.FiredTriggers.Skip(3));
            Set(b, "Path", new Vector3[0]);
            b.Enter("Move");
            // An empty path fires Complete.
            Assert.Equal("Complete", b.FiredTriggers.Last());
        }

        [Fact] // U28
        public void SimplePathFollowerWalksARotatedTargetInWorldSpace()
        {
            var walker = At("w", Vector3.zero);
            walker.eulerAngles = new Vector3(0, 90, 0);
            var b = Place<SimplePathFollower>();
            Set(b, "Target", walker);
            Set(b, "Path", new[] { new Vector3(0, 0, 2) });
            graph.Play();
            graph.ConnectUpdate(b, "Move");
            Frames(1);
            // One frame moves the walker 0.1 toward the point in world space, although it faces
            // +x.
            Near(new Vector3(0, 0, 0.1f), walker.position);
            Frames(100);
            // After 100 more frames it stops at z 1.6 and Complete is the last trigger.
            Near(new Vector3(0, 0, 1.6f), walker.position);
            Assert.Equal("Complete", b.FiredTriggers.Last());
            Set(b, "Loop", true);
            Set(b, "Path", new Vector3[0]);
            b.Enter("Move");
            Assert.Equal("Complete", b.FiredTriggers.Last());
        }

        [Theory] // U29: the line runs Height (1.5) up, where To's collider is; a wall at 0.6 stays below it
        [InlineData(5f, 0f, "True", true)]
        [InlineData(20f, 0f, "False", false)]
        [InlineData(5f, 1.5f, "False", false)]
        [InlineData(5f, 0.6f, "True", true)]
        public void CanSeeTargetWithinRangeUnlessAWallIsInTheWay(float distance, float wall, string fired, bool result)
        {
            var to = At("you", new Vector3(0, 0, distance));
            // Raising To's collider centre to 1.5 puts it on the sight line; a wall at 0.6 tops
            // out at 0.6 + 0.5 = 1.1 and stays below, one at 1.5 blocks, and 20 away is out of
            // range.
            to.gameObject.AddComponent<SphereCollider>().center = new Vector3(0, 1.5f, 0);
            if (wall > 0) At("wall", new Vector3(0, wall, 2.5f)).gameObject.AddComponent<SphereCollider>();
            var b = Place<CanSeeTarget>();
            Set(b, "From", At("me", Vector3.zero));
            Set(b, "To", to);
            Run(b, "Can See Target ?");
            Assert.Equal(new[] { fired }, b.FiredTriggers);
            Assert.Equal(result, Get(b, "Result"));
        }

        [Theory] // U30: with no ground hit the wheel hangs at full suspension
        [InlineData(true, 0.5f)]
        [InlineData(false, 0.3f)]
        public void WheelModelSitsOnTheGroundSteersAndSpins(bool ground, float y)
        {
            var wheel = At("wheel", new Vector3(0, 0.6f, 0)).gameObject.AddComponent<WheelCollider>();
            wheel.rpm = 120;
            if (ground) At("ground", new Vector3(0, -0.5f, 0)).gameObject.AddComponent<SphereCollider>();
            var model = At("model", Vector3.zero);
            var b = Place<WheelAlignment>();
            Set(b, "Wheel Collider", wheel);
            Set(b, "Wheel Transform", model);
            Set(b, "Slide FX", new GameObject("fx"));
            Set(b, "Steer", 30f);
            graph.Play();
            graph.ConnectUpdate(b, "Wheel");
            Frames(2);
            // The wheel sits at 0.6 and the ground sphere's top at 0; the model rests at 0.5 on
            // ground and hangs at 0.3 without.
            Near(new Vector3(0, y, 0), model.position);
            Assert.Equal(30f, wheel.steerAngle);
            // 120 rpm is 720° per second, 14.4° per 0.02 s frame; Spin reads 28.8 after two frames
            // while the model's pitch shows 14.4 with the 30° steer as yaw.
            Assert.Equal(28.8f, (float)Get(b, "Spin"), 3);
            Assert.True(Quaternion.Angle(Quaternion.Euler(14.4f, 30, 0), model.rotation) < 0.2f);
            Assert.Equal(new[] { "Done", "Done" }, b.FiredTriggers);
        }

        /// <summary>An empty input fires Error with its message already written (null: the block has no Error pin).
        /// A Transform pin named here holds the main camera while the graph wakes and is then emptied; an array pin
        /// gets one element.</summary>
        [Theory]
        [InlineData(typeof(GetDirection), "Billboard", null, "Target 1is null", "Error")]
        [InlineData(typeof(Billboard), "Billboard", null, "Targets is null", "Error")]
        [InlineData(typeof(DrawLineBetween), "Draw", null, "Targets is null", "Error")]
        [InlineData(typeof(DrawLineBetween), "Draw", "Targets", "There must be at least 2 target", "Error")]
        [InlineData(typeof(DrawLineBetweenVectors), "Draw", null, "Targets is null", "Error")]
        [InlineData(typeof(DrawLineBetweenVectors), "Draw", "Points", "There must be at least 2 target", "Error")]
        [InlineData(typeof(getRndItem), "Get", null, "Array is empty", "Error")]
        [InlineData(typeof(getLength), "Get", null, "Array is empty", "Error")]
        [InlineData(typeof(AnimTiled), "Animate", null, null, "Error")]
        [InlineData(typeof(matinee), "Play", null, "Animation is null", "Error")]
        [InlineData(typeof(FrameObject), "Frame", null, "Target is Null", "Error")]
        [InlineData(typeof(SmoothLookAtBlock), "In", null, "Target is NULL", "Error")]
        [InlineData(typeof(SmoothFollowBlock), "In", null, "Target is NULL", "Error")]
        [InlineData(typeof(CarSmoothFollow), "Controll", "Target", "Target is null", "Error")]
        [InlineData(typeof(MouseLook), "Mouse Look", "Camera", null, "Error")]
        [InlineData(typeof(LookCustom), "Do", "Camera", "Target is null", "Error")]
        [InlineData(typeof(SimpleCharCtrl), "Move", null, "CharacterController is null", "Error")]
        [InlineData(typeof(AdvCharCtrl), "Move", null, "CharacterController is null", "Error")]
        [InlineData(typeof(follower), "Move", null, "CharacterController is null", "Error")]
        [InlineData(typeof(PathFollower), "Move", null, "Target is null", "Error")]
        [InlineData(typeof(SimplePathFollower), "Move", null, "Target is null", "Error")]
        [InlineData(typeof(CanSeeTarget), "Can See Target ?", null, "From or To value is null", "Error,False")]
        [InlineData(typeof(WheelAlignment), "Wheel", null, "Wheel Collider is null", "Error")]
        public void EmptyInputFiresErrorWithItsMessage(Type type, string entry, string pin, string message, string fired)
        {
            var b = graph.Place(type);
            // Looks up the named pin, inputs first, so wake-time checks can be satisfied.
            var p = pin == null ? null : Pin(b, pin);
            // An array pin gets one default element so "at least 2" checks trip; a Transform pin
            // gets the main camera so the block wakes cleanly.
            if (p != null) p.Value = p.Type.IsArray ? Array.CreateInstance(p.Type.GetElementType(), 1) : (object)Camera.main.transform;
            object seen = "not fired";
            // "not fired" tells apart no Error at all from an Error whose message is null.
            graph.Fired += (block, t) => { if (t == "Error") seen = block.GetVariable("error")?.Value; };
            graph.Play();
            // Clearing the Transform pin after wake moves the failure to the entry.
            if (p != null && !p.Type.IsArray) p.Value = null;
            b.Enter(entry);
            // CanSeeTarget fires False after Error, so the expected list is split on commas.
            Assert.Equal(fired.Split(','), b.FiredTriggers);
            Assert.Equal(message, seen);
            // When a block has an error pin, it must be typed string.
            Assert.True(b.GetVariable("error") == null || b.GetVariable("error").Type == typeof(string));
        }
    }
}
