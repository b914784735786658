/*
 * Checks the game's own logic blocks: sign-in and sign-out, leaderboard and achievement reports
 * driven by PlayerPrefs, mouse charging, a countdown timer, screen-relative layout, a screen
 * raycast, a one-shot trigger and a projectile spawner. Each test places a block in a fresh graph,
 * fills its pins or PlayerPrefs, enters a trigger, then reads the block's fired triggers and what
 * PlayerPrefs and the PlayGamesPlatform instance recorded. Reporting tests call SignIn first,
 * since the sign-out test shows that reports record nothing without a signed-in player. Handlers
 * on graph.Fired take snapshots as a trigger fires, proving outputs were written before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames;
using LanmeRel;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class GameBlocksTests : Harness
    {
        static PlayGamesPlatform Platform { get { return PlayGamesPlatform.Instance; } }

        void SignIn()
        {
            // Enters a separate LogIN block so later report blocks find a signed-in player; its
            // Out lands on that block, not on the block under test.
            Run(Place<LogIN>(), "In");
        }

        static string Recorded<T>(IDictionary<string, T> entries, string prefix)
        {
            // Sorting by key makes the string independent of dictionary order; Replace strips
            // every occurrence of the prefix, so {LEADERBOARD_ID_BEST_TIME: 6,
            // LEADERBOARD_ID_BEST_KILLS: 1} gives "BEST_KILLS=1 BEST_TIME=6", and an empty
            // dictionary gives "".
            return string.Join(" ", entries.OrderBy(e => e.Key).Select(e => e.Key.Replace(prefix, "") + "=" + e.Value));
        }

        [Theory] // O1
        [InlineData(false, 1)]
        [InlineData(true, 0)]
        public void LogInStoresTheOutcomeAndFiresOutOnceFromTheCallback(bool failSignIn, int loggato)
        {
            PlayGamesPlatform.FailSignIn = failSignIn;
            var b = Place<LogIN>();
            int stored = -1;
            // Reads loggato at the moment Out fires, with -1 as the default so "not stored yet"
            // differs from a stored 0; success must already show 1 and failure 0.
            graph.Fired += (block, trigger) => stored = PlayerPrefs.GetInt("loggato", -1);
            Run(b, "In");
            Assert.Equal(loggato, stored);
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
        }

        [Fact] // O2
        public void LogOutSignsOutSoLaterReportsRecordNothing()
        {
            SignIn();
            var b = Place<Autenticazione>();
            Run(b, "In");
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
            var report = Place<AggiornaPunteggi>();
            // A nonzero best kills gives the report something to send, so an empty Scores list
            // alongside Out means reporting was skipped after sign-out.
            PlayerPrefs.SetInt("best kills", 9);
            Run(report, "In");
            Assert.Empty(Platform.Scores);
            Assert.Equal(new[] { "Out" }, report.FiredTriggers);
        }

        [Theory] // O3, O4
        [InlineData(typeof(Achievements), "Achievements")]
        [InlineData(typeof(HighStreaks), "Leaderboard")]
        public void ScreenBlocksAskForTheirScreenThenFireOut(Type type, string screen)
        {
            var b = graph.Place(type);
            string[] asked = null;
            // Snapshot taken when Out fires: exactly one screen request, made before Out.
            graph.Fired += (block, trigger) => asked = Platform.Screens.ToArray();
            Run(b, "In");
            Assert.Equal(new[] { screen }, asked);
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
        }

        [Theory] // O5
        [InlineData(0, 1, "BEST_KILLS=1 BEST_SCORE_WATER=3")]
        [InlineData(1, 3, "BEST_SCORE_FIRE_TIME=10 BEST_TIME=6")]
        public void AggiornaPunteggiReportsTheBestScoresOfModeAndDifficulty(int modalita, int difficolta, string boards)
        {
            SignIn();
            // The ten keys get 1 to 10 in this order, so each reported number names its key: best
            // kills 1, best score water 3, best time 6, best score fire time 10.
            var keys = new[] { "best kills", "best score lighting", "best score water", "best score air", "best score fire", "best time",
                "best score lighting time", "best score water time", "best score air time", "best score fire time" };
            for (int i = 0; i < keys.Length; i++) PlayerPrefs.SetInt(keys[i], i + 1);
            PlayerPrefs.SetInt("modalita", modalita);
            PlayerPrefs.SetInt("difficolta", difficolta);
            var b = Place<AggiornaPunteggi>();
            Run(b, "In");
            // Mode 0 with difficulty 1 reports kills and the water score; mode 1 with difficulty 3
            // reports time and the fire time score.
            Assert.Equal(boards, Recorded(Platform.Scores, "LEADERBOARD_ID_"));
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
        }

        [Theory] // O6
        [InlineData(0, 0, 50, "DIFFICULTY0_30=100 DIFFICULTY0_40=100 DIFFICULTY0_50=100", 3)]
        [InlineData(0, 2, 35, "DIFFICULTY2_30=100", 1)]
        [InlineData(1, 0, 50, "", 0)]
        public void PuntiachievReportsEveryThresholdReachedInMode0(int modalita, int difficolta, int colpito, string reported, int steps)
        {
            SignIn();
            PlayerPrefs.SetInt("modalita", modalita);
            PlayerPrefs.SetInt("difficolta", difficolta);
            PlayerPrefs.SetInt("colpito", colpito);
            var b = Place<puntiachiev>();
            Run(b, "In");
            // Difficulty 0 with 50 hits reports its 30, 40 and 50 achievements (50 counts as
            // reached) and adds 3 incremental steps; difficulty 2 with 35 reports only the 30 one
            // and 1 step; mode 1 reports nothing, which GetValueOrDefault turns into 0 steps.
            Assert.Equal(reported, Recorded(Platform.Progress, "ACHIEVEMENT_ID_"));
            Assert.Equal(steps, Platform.Increments.GetValueOrDefault("ACHIEVEMENT_ID_INCREMENTAL"));
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
        }

        [Fact] // O7
        public void RoundAchievReportsTheRoundsPassed()
        {
            SignIn();
            PlayerPrefs.SetInt("round", 7);
            var b = Place<RoundAchiev>();
            Run(b, "In");
            Assert.Equal("ROUND_3=100 ROUND_6=100", Recorded(Platform.Progress, "ACHIEVEMENT_ID_"));
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
        }

        [Fact] // O8
        public void PartiteVinteAddsOneWinToEachWinsAchievement()
        {
            SignIn();
            var b = Place<PartiteVinte>();
            Run(b, "In");
            // Expects "WINS_1=1 … WINS_6=1": six achievements, each incremented by one step.
            Assert.Equal(string.Join(" ", Enumerable.Range(1, 6).Select(i => "WINS_" + i + "=1")), Recorded(Platform.Increments, "ACHIEVEMENT_ID_"));
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
        }

        [Fact] // O9
        public void DoubleClickChargesWhileHeldAndReleaseClearsTheCharge()
        {
            var b = Place<DoubleClick>();
            Set(b, "catchTime", 0.3f);
            graph.ConnectUpdate(b, "In");
            // Each state sets mouse button 0 and plays one 0.1 s frame, during which the update
            // connection enters In; two presses 0.2 s apart fall inside the 0.3 s catchTime.
            Action<bool[]> mouse = states => { foreach (var down in states) { Simulator.SetMouseButton(0, down); Frames(1, 0.1f); } };
            mouse(new[] { true, false, true, true, true, true, true });
            // Press, release, then five held frames: each held frame fires double and adds 10 to
            // potenza, 5 × 10 = 50.
            Assert.Equal(Enumerable.Repeat("double", 5), b.FiredTriggers);
            Assert.Equal(50, PlayerPrefs.GetInt("potenza"));
            mouse(new[] { false });
            Assert.Equal(0, PlayerPrefs.GetInt("potenza"));
            mouse(new[] { true, false, true });
            // A fresh press, release and press gives one charging frame, so potenza restarts at 10
            // instead of adding to 50.
            Assert.Equal(10, PlayerPrefs.GetInt("potenza"));
        }

        [Fact] // O10
        public void QuavotoTimerFiresNotUntilTempoThenDoneAndRestarts()
        {
            var b = Place<QuavotoTimer>();
            Set(b, "tempotimer", 2f);
            graph.ConnectUpdate(b, "In");
            // At 0.5 s frames, elapsed 0.5, 1.0 and 1.5 fire not; 2.0 reaches tempotimer, fires
            // done and sets elapsed back to 0.
            Frames(4, 0.5f);
            Assert.Equal(new[] { "not", "not", "not", "done" }, b.FiredTriggers);
            Assert.Equal(0f, (float)Get(b, "elapsed"));
        }

        [Fact]
        public void QuavotoTimerResetClearsElapsedAndFiresNothing()
        {
            var b = Place<QuavotoTimer>();
            Set(b, "tempotimer", 2f);
            graph.ConnectUpdate(b, "In");
            Frames(3, 0.5f);
            b.Enter("Reset");
            // Three frames leave elapsed at 1.5; Reset zeros it, and the count staying at 3 shows
            // Reset fires no trigger.
            Assert.Equal(0f, (float)Get(b, "elapsed"));
            Assert.Equal(3, b.FiredTriggers.Count);
        }

        [Fact] // O11, O12
        public void ScreenBlocksMeasureFromTheScreenSize()
        {
            Simulator.SetScreen(1920, 1080);
            var p = Place<posizionatore>();
            var r = Place<Ridimensionatore>();
            Set(p, "dimensioneX", 200f);
            Set(p, "dimensioneY", 100f);
            Set(p, "posizioneX", 1f);
            Set(p, "posizioneY", 1f);
            Set(r, "dimensioneX%", 100f);
            Set(r, "dimensioneY%", 100f);
            Run(p, "In");
            Run(r, "In");
            // Position (1, 1) places the 200 × 100 rect against the right and bottom edges: 1920 −
            // 200 = 1720, 1080 − 100 = 980.
            Assert.Equal(new Rect(1720, 980, 200, 100), (Rect)Get(p, "rect"));
            // With 100 on both axes the block reports 19.2 and 10.8, one hundredth of 1920 and
            // 1080.
            Assert.Equal(19.2f, (float)Get(r, "Xcorretta"), 4);
            Assert.Equal(10.8f, (float)Get(r, "Ycorretta"), 4);
            Assert.Equal(new[] { "Out" }, p.FiredTriggers.Concat(r.FiredTriggers).Distinct());
        }

        [Fact] // O13
        public void GarbagecollectorCollectsThenFiresOut()
        {
            var b = Place<Garbagecollector>();
            int before = GC.CollectionCount(GC.MaxGeneration);
            Run(b, "In");
            Assert.True(GC.CollectionCount(GC.MaxGeneration) > before);
            Assert.Equal(new[] { "Out" }, b.FiredTriggers);
        }

        [Fact] // O14
        public void ScreenPointRayWritesHitAndCameraBeforeExitOrError()
        {
            var ball = new GameObject("Ball", typeof(SphereCollider));
            ball.transform.position = new Vector3(0, 1, 0);
            // global:: selects the ScreenPointToVector3 outside the Unify namespace.
            var b = Place<global::ScreenPointToVector3>();
            Set(b, "inCamera", Camera.main);
            var seen = new List<string>();
            // Records trigger, hit collider name and output camera at fire time; a miss leaves the
            // collider null, hence the empty name and double space in "Error  ".
            graph.Fired += (block, trigger) => seen.Add(trigger + " " + ((RaycastHit)Get(b, "Hit")).collider?.name + " " + Get(b, "outCamera"));
            Set(b, "Poisition", new Vector3(400, 300, 0));
            Run(b, "In");
            // The ray through (400, 300) meets the 0.5-radius default sphere at (0, 1, 0) on its
            // near face, z = −0.5; a later miss at (10, 10) keeps that Position.
            Assert.Equal(new Vector3(0, 1, -0.5f), (Vector3)Get(b, "Position"));
            Set(b, "Poisition", new Vector3(10, 10, 0));
            Run(b, "In");
            Assert.Equal(new Vector3(0, 1, -0.5f), (Vector3)Get(b, "Position"));
            Assert.Equal(new[] { "Exit Ball " + Camera.main, "Error  " + Camera.main }, seen);
        }

        [Fact] // O15
        public void FireTriggerOnceFiresItsFiveOutputsOnlyTheFirstTime()
        {
            var b = Place<FireTriggerOnce>();
            Run(b, "In");
            Run(b, "In");
            Assert.Equal(new[] { "Out I", "Out II", "Out III", "Out IV", "Out V" }, b.FiredTriggers);
        }

        [Fact] // O16
        public void InstanceProjectileLaunchesACloneFromTheOwner()
        {
            var owner = new GameObject("Owner", typeof(SphereCollider)).transform;
            owner.position = new Vector3(1, 2, 3);
            // Yaw 90 turns the owner's forward to +x, so speed 20 must show as velocity x 20 and z
            // 0.
            owner.rotation = Quaternion.Euler(0, 90, 0);
            var original = new GameObject("Bullet", typeof(SphereCollider)).AddComponent<Rigidbody>();
            var b = Place<InstanceProjectile>();
            Set(b, "Owner", owner);
            Set(b, "Original", original);
            Set(b, "Projectile Speed", 20f);
            Set(b, "Ignore Owner's Collider", true);
            Run(b, "Begin");
            var clone = (Rigidbody)Get(b, "Instance");
            Assert.NotSame(original, clone);
            Assert.Equal("Bullet(Clone)", clone.name);
            Assert.Equal(owner.position, clone.transform.position);
            Assert.Equal(20f, clone.velocity.x, 4);
            Assert.Equal(0f, clone.velocity.z, 4);
            // With Ignore Owner's Collider set, physics skips contacts between the clone and the
            // owner.
            Assert.True(Physics.GetIgnoreCollision(clone.collider, owner.collider));
            Assert.Same(original, Get(b, "Original"));
            Assert.Equal(20f, (float)Get(b, "Projectile Speed"));
            Assert.Equal(new[] { "Success" }, b.FiredTriggers);
        }

        [Fact]
        public void InstanceProjectileWithoutOriginalWarnsAndFiresFailure()
        {
            var b = Place<InstanceProjectile>();
            Run(b, "Begin");
            Assert.Null(Get(b, "Instance"));
            Assert.Contains(Debug.Lines, l => l.Contains("Original Object null?"));
            Assert.Equal(new[] { "Failure" }, b.FiredTriggers);
        }
    }
}
