/*
 * These tests drive generated logic blocks that wrap engine calls, placing them on the shared
 * `graph` from the Harness base. Each test sets input pins, enters a trigger, and checks the
 * engine's state, output pins and the triggers fired, in order. A trigger is entered once through
 * Run, or each frame through ConnectUpdate and Frames. Row-based theories cover families of the
 * same shape: instance blocks, set/get pairs, pure functions, engine-wide calls, value getters and
 * GUI controls. Many tests also place a block with no instance and expect only Error, with a
 * message ending in " is NULL".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvobex.Vizio.Runtime;
using Obvobex.Vizio.UnityEngineBlocks;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class EngineBlocksTests : Harness
    {
        /// <summary>
        /// One instance of each asset is reused by every row and test, so checks on the readback
        /// compare against the very object that was set.
        /// </summary>
        static readonly AudioClip clip = new AudioClip();
        static readonly Texture texture = new Texture();
        static readonly Material material = new Material();

        /// <summary>Block, its instance's type, the value pin (or, with a null value, the output pin), the value, the readback.</summary>
        public static TheoryData<Type, Type, string, object, Func<object, object>> InstanceRows => new TheoryData<Type, Type, string, object, Func<object, object>>
        {
            { typeof(AudioSourceclipSet), typeof(AudioSource), "clipIn", clip, o => ((AudioSource)o).clip }, // O22
            { typeof(AudioSourcevolumeSet), typeof(AudioSource), "volumeIn", 0.25f, o => ((AudioSource)o).volume }, // O22
            { typeof(CameracullingMaskSet), typeof(Camera), "cullingMaskIn", 5, o => ((Camera)o).cullingMask }, // O23
            { typeof(GUITexttextSet), typeof(GUIText), "textIn", "Score", o => ((GUIText)o).text }, // O31
            { typeof(GUITextfontSizeSet), typeof(GUIText), "fontSizeIn", 24, o => ((GUIText)o).fontSize }, // O31
            { typeof(GUITexturetextureSet), typeof(GUITexture), "textureIn", texture, o => ((GUITexture)o).texture }, // O32
            { typeof(ObjectnameSet), typeof(GameObject), "nameIn", "crate", o => ((GameObject)o).name }, // O42
            { typeof(GameObjectSetActiveDo), typeof(GameObject), "valueIn", false, o => ((GameObject)o).activeSelf }, // O44
            { typeof(GameObjectlayerSet), typeof(GameObject), "layerIn", 8, o => ((GameObject)o).layer }, // O45
            { typeof(GameObjecttagSet), typeof(GameObject), "tagIn", "Player", o => ((GameObject)o).tag }, // O46
            { typeof(GameObjecttransformGet), typeof(GameObject), "transformOut", null, o => ((GameObject)o).transform }, // O47
            { typeof(GameObjectrigidbodyGet), typeof(GameObject), "rigidbodyOut", null, o => ((GameObject)o).GetComponent<Rigidbody>() }, // O48
            { typeof(MeshRenderermaterialSet), typeof(MeshRenderer), "materialIn", material, o => ((Renderer)o).material }, // O49
            { typeof(SkinnedMeshRenderermaterialSet), typeof(SkinnedMeshRenderer), "materialIn", material, o => ((Renderer)o).material }, // O49
            { typeof(RigidbodyangularVelocitySet), typeof(Rigidbody), "angularVelocityIn", new Vector3(0, 1, 0), o => ((Rigidbody)o).angularVelocity }, // O56
            { typeof(RigidbodyuseGravitySet), typeof(Rigidbody), "useGravityIn", false, o => ((Rigidbody)o).useGravity }, // O57
            { typeof(SphereColliderradiusSet), typeof(SphereCollider), "radiusIn", 2f, o => ((SphereCollider)o).radius }, // O60
            { typeof(TransformrotationSet), typeof(Transform), "rotationIn", Quaternion.Euler(0, 90, 0), o => ((Transform)o).rotation }, // O65
            { typeof(TransformlocalScaleSet), typeof(Transform), "localScaleIn", new Vector3(2, 3, 4), o => ((Transform)o).localScale }, // O66
            { typeof(TransformRotateDo), typeof(Transform), "eulerAnglesIn", new Vector3(0, 90, 0), o => ((Transform)o).eulerAngles }, // O67
        };

        /// <summary>
        /// The target is the GameObject itself or its Transform; otherwise it is the component of
        /// type `instance`, found with GetComponent or else added. A non-null value is written to
        /// `pin`. A null value marks `pin` as an output, whose content after Run becomes the
        /// expected readback. A second block, left without an instance, must fire Error alone.
        /// </summary>
        [Theory] // O22, O23, O31, O32, O42, O44-O49, O56, O57, O60, O65-O67
        [MemberData(nameof(InstanceRows))]
        public void InstanceBlocksActOnTheirObjectAndFireErrorWithoutIt(Type type, Type instance, string pin, object value, Func<object, object> read)
        {
            // The Rigidbody added here gives the rigidbody getter row something to return, and
            // lets the Rigidbody rows find it instead of adding a second one.
            var go = new GameObject("box", typeof(Rigidbody));
            // The cast to object lets the three branches of the conditional share one type;
            // components other than Rigidbody (AudioSource, Camera, GUIText…) come from
            // AddComponent.
            object target = instance == typeof(GameObject) ? go : instance == typeof(Transform) ? go.transform
                : (object)(go.GetComponent(instance) ?? go.AddComponent(instance));
            var block = graph.Place(type);
            // The first variable is taken as the instance slot; the bad block below leaves it
            // unset, and that is what must produce Error.
            block.variables[0].Value = target;
            if (value != null) Set(block, pin, value);
            Run(block, "In");
            // FiredTriggers lists triggers in firing order, so exactly { "Exit" } also means Error
            // did not fire.
            Assert.Equal(new[] { "Exit" }, block.FiredTriggers);
            // For getter rows `value` is null, so the expectation is what the output pin now
            // holds; for example, transformOut must give back go.transform itself.
            Same(value ?? Get(block, pin), read(target));

            var bad = graph.Place(type);
            if (value != null) Set(bad, pin, value);
            Run(bad, "In");
            Assert.Equal(new[] { "Error" }, bad.FiredTriggers);
            Assert.EndsWith(" is NULL", (string)Get(bad, "errorMessage"));
        }

        /// <summary>
        /// Vector3 and Quaternion go through their == operators, which compare with a small
        /// tolerance in Unity. A rotation written as Quaternion.Euler(0, 90, 0) and read back from
        /// a Transform can therefore still match where exact Equals might not. Everything else uses
        /// Assert.Equal.
        /// </summary>
        static void Same(object expected, object actual)
        {
            if (expected is Vector3 v) Assert.True(v == (Vector3)actual, expected + " != " + actual);
            else if (expected is Quaternion q) Assert.True(q == (Quaternion)actual, expected + " != " + actual);
            else Assert.Equal(expected, actual);
        }

        /// <summary>
        /// Each row gives a setter and a getter for the same vector property, the type of their
        /// instance, the setter's input pin and the getter's output pin.
        /// </summary>
        public static TheoryData<Type, Type, Type, string, string> SetGetRows => new TheoryData<Type, Type, Type, string, string>
        {
            { typeof(RigidbodyvelocitySet), typeof(RigidbodyvelocityGet), typeof(Rigidbody), "velocityIn", "velocityOut" }, // O55
            { typeof(TransformpositionSet), typeof(TransformpositionGet), typeof(Transform), "positionIn", "positionOut" }, // O64
        };

        /// <summary>
        /// The getter gets its instance not by assignment but by linking its first variable to the
        /// setter's output of type `instance`. After the set block's Exit fires into get's In, the
        /// value must therefore travel through the graph. Both block kinds, placed with nothing
        /// set, must fire Error.
        /// </summary>
        [Theory] // O55, O64
        [MemberData(nameof(SetGetRows))]
        public void SetThenGetGivesTheVectorBack(Type setType, Type getType, Type instance, string setPin, string getPin)
        {
            var go = new GameObject("box");
            // A GameObject always has its Transform, so that is taken rather than added; Rigidbody
            // is added.
            object target = instance == typeof(Transform) ? go.transform : go.AddComponent(instance);
            LogicBlock set = graph.Place(setType), get = graph.Place(getType);
            set.variables[0].Value = target;
            Set(set, setPin, new Vector3(1, 2, 3));
            graph.Connect(set, "Exit", get, "In");
            // First picks the setter's output variable whose type is `instance`, and throws if
            // there is none.
            graph.Connect(get.variables[0], set.variables.First(v => v.VariableType == VariableType.Out && v.Type == instance));
            Run(set, "In");
            // Only get's triggers are checked; get reaching Exit shows that set's Exit led into
            // get's In.
            Assert.Equal(new[] { "Exit" }, get.FiredTriggers);
            Assert.Equal(new Vector3(1, 2, 3), Get(get, getPin));

            foreach (var bad in new[] { graph.Place(setType), graph.Place(getType) })
            {
                Run(bad, "In");
                Assert.Equal(new[] { "Error" }, bad.FiredTriggers);
                Assert.EndsWith(" is NULL", (string)Get(bad, "errorMessage"));
            }
        }

        /// <summary>
        /// Both blocks work on one Animator, and the parameters are read back with GetBool and
        /// GetInteger. The bad block has a name but no Animator and must give exactly "Animator
        /// Instance is NULL".
        /// </summary>
        [Fact] // O17
        public void AnimatorBlocksSetTheNamedParameter()
        {
            var animator = new GameObject("hero").AddComponent<Animator>();
            var setBool = Place<AnimatorSetBoolDo>();
            var setInt = Place<AnimatorSetIntegerDo>();
            Set(setBool, "AnimatorIn", animator);
            Set(setBool, "nameIn", "run");
            Set(setBool, "valueIn", true);
            Set(setInt, "AnimatorIn", animator);
            Set(setInt, "nameIn", "state");
            Set(setInt, "valueIn", 4);
            Run(setBool, "In");
            Run(setInt, "In");
            Assert.True(animator.GetBool("run"));
            Assert.Equal(4, animator.GetInteger("state"));
            Assert.Equal(new[] { "Exit" }, setInt.FiredTriggers);

            var bad = Place<AnimatorSetBoolDo>();
            Set(bad, "nameIn", "run");
            Run(bad, "In");
            Assert.Equal(new[] { "Error" }, bad.FiredTriggers);
            Assert.Equal("Animator Instance is NULL", Get(bad, "errorMessage"));
        }

        /// <summary>
        /// Play then Stop must toggle isPlaying. Each block placed without a source must fire Error
        /// with the AudioSource message.
        /// </summary>
        [Fact] // O21
        public void AudioSourcePlaysUntilStopped()
        {
            var source = new GameObject("speaker").AddComponent<AudioSource>();
            var play = Place<AudioSourcePlayDo1>();
            var stop = Place<AudioSourceStopDo>();
            Set(play, "AudioSourceIn", source);
            Set(stop, "AudioSourceIn", source);
            Run(play, "In");
            Assert.True(source.isPlaying);
            Run(stop, "In");
            Assert.False(source.isPlaying);
            // The Stop block's result must be the source instance itself, not another object.
            Assert.Same(source, Get(stop, "result"));
            Assert.Equal(new[] { "Exit" }, stop.FiredTriggers);

            foreach (var bad in new LogicBlock[] { Place<AudioSourcePlayDo1>(), Place<AudioSourceStopDo>() })
            {
                Run(bad, "In");
                Assert.Equal(new[] { "Error" }, bad.FiredTriggers);
                Assert.Equal("AudioSource Instance is NULL", Get(bad, "errorMessage"));
            }
        }

        /// <summary>
        /// The goal lies on +X from the box at the origin, so after LookAt with world up the box's
        /// forward must be Vector3.right. == gives the tolerance, and the message shows the actual
        /// forward if the check fails.
        /// </summary>
        [Fact] // O68
        public void LookAtTurnsTheTransformTowardTheTarget()
        {
            var box = new GameObject("box");
            var goal = new GameObject("goal");
            goal.transform.position = new Vector3(5, 0, 0);
            var block = Place<TransformLookAtDo1>();
            Set(block, "TransformIn", box.transform);
            Set(block, "targetIn", goal.transform);
            Set(block, "worldUpIn", Vector3.up);
            Run(block, "In");
            Assert.True(box.transform.forward == Vector3.right, box.transform.forward.ToString());
            Assert.Equal(new[] { "Exit" }, block.FiredTriggers);

            var bad = Place<TransformLookAtDo1>();
            Set(bad, "targetIn", goal.transform);
            Run(bad, "In");
            Assert.Equal(new[] { "Error" }, bad.FiredTriggers);
            Assert.Equal("Transform Instance is NULL", Get(bad, "errorMessage"));
        }

        /// <summary>Block, its inputs as pin/value pairs, the output pin and its expected value.</summary>
        public static TheoryData<Type, object[], string, object> FunctionRows => new TheoryData<Type, object[], string, object>
        {
            { typeof(MathfMinDo), new object[] { "aIn", 3f, "bIn", 2f }, "result", 2f }, // O36
            { typeof(MathfMinDo2), new object[] { "aIn", 3, "bIn", 2 }, "result", 2 }, // O36
            { typeof(MathfRoundToIntDo), new object[] { "fIn", 2.6f }, "result", 3 }, // O37
            { typeof(MathfLerpDo), new object[] { "fromIn", 0f, "toIn", 10f, "tIn", 0.25f }, "result", 2.5f }, // O38
            { typeof(RectConstructor), new object[] { "leftIn", 1f, "topIn", 2f, "widthIn", 3f, "heightIn", 4f }, "result", new Rect(1, 2, 3, 4) }, // O53
            { typeof(RectwidthGet), new object[] { "RectIn", new Rect(0, 0, 3, 4) }, "widthOut", 3f }, // O54
            { typeof(RectheightGet), new object[] { "RectIn", new Rect(0, 0, 3, 4) }, "heightOut", 4f }, // O54
            { typeof(Vector3Constructor), new object[] { "xIn", 1f, "yIn", 2f, "zIn", 3f }, "result", new Vector3(1, 2, 3) }, // O69
        };

        /// <summary>
        /// Inputs arrive as flat pin/value pairs, read two at a time, and only the first fired
        /// trigger is checked. RoundToInt(2.6) gives 3, and Lerp(0, 10, 0.25) = 0 + (10 − 0) × 0.25
        /// = 2.5. The int row of MathfMinDo2 must give an int 2, since Assert.Equal on objects also
        /// compares types.
        /// </summary>
        [Theory] // O36-O38, O53, O54, O69
        [MemberData(nameof(FunctionRows))]
        public void FunctionBlocksComputeTheirResult(Type type, object[] inputs, string output, object expected)
        {
            var block = graph.Place(type);
            for (int i = 0; i < inputs.Length; i += 2) Set(block, (string)inputs[i], inputs[i + 1]);
            Run(block, "In");
            Assert.Equal(expected, Get(block, output));
            Assert.Equal("Exit", block.FiredTriggers.First());
        }

        /// <summary>
        /// A string where a number is expected must make construction fire Error alone, with the
        /// fixed message "Object creation error!".
        /// </summary>
        [Theory]
        [InlineData(typeof(RectConstructor), "leftIn")]
        [InlineData(typeof(Vector3Constructor), "xIn")]
        public void ConstructorsFireErrorWhenAnInputIsNotANumber(Type type, string pin)
        {
            var block = graph.Place(type);
            Set(block, pin, "one");
            Run(block, "In");
            Assert.Equal(new[] { "Error" }, block.FiredTriggers);
            Assert.Equal("Object creation error!", Get(block, "errorMessage"));
        }

        /// <summary>
        /// With min 1 and max 4 the int range excludes max, so 200 draws must give exactly {1, 2,
        /// 3}. The value 4 may never appear, and each of the three must appear at least once; the
        /// chance that one is missing by luck is about 3 × (2/3)^200. The SortedSet puts what was
        /// seen in order for the comparison.
        /// </summary>
        [Fact] // O39
        public void RandomRangeStaysBelowMax()
        {
            var block = Place<RandomRangeDo1>();
            Set(block, "minIn", 1);
            Set(block, "maxIn", 4);
            var seen = new SortedSet<int>();
            for (int i = 0; i < 200; i++)
            {
                Run(block, "In");
                seen.Add((int)Get(block, "result"));
            }
            Assert.Equal(new[] { 1, 2, 3 }, seen);
        }

        /// <summary>Block, its input pin (none: null) and value, and what the engine then holds.</summary>
        public static TheoryData<Type, string, object, Func<object>, object> GlobalRows => new TheoryData<Type, string, object, Func<object>, object>
        {
            { typeof(ApplicationLoadLevelDo), "indexIn", 3, () => Application.Requests.Last(), "LoadLevel 3" }, // O18
            { typeof(ApplicationLoadLevelDo1), "nameIn", "Menu", () => Application.Requests.Last(), "LoadLevel Menu" }, // O18
            { typeof(ApplicationOpenURLDo), "urlIn", "https://example.com", () => Application.Requests.Last(), "OpenURL https://example.com" }, // O19
            { typeof(ApplicationQuitDo), null, null, () => Application.Requests.Last(), "Quit" }, // O20
            { typeof(DebugLogDo), "messageIn", "hello", () => Debug.Lines.Last(), "Log: hello" }, // O24
            { typeof(InputmultiTouchEnabledSet), "multiTouchEnabled", false, () => Input.multiTouchEnabled, false }, // O35
            { typeof(ScreensleepTimeoutSet), "sleepTimeout", -1, () => Screen.sleepTimeout, -1 }, // O59
        };

        /// <summary>
        /// Each block calls an engine-wide API, and `read` pulls the outcome from the stub's
        /// request or log lists or from a static property. ApplicationQuitDo has no input, so its
        /// row has a null pin and nothing is set. A custom trigger "Then", added before the run,
        /// must fire after Exit, in that order.
        /// </summary>
        [Theory] // O18-O20, O24, O35, O59
        [MemberData(nameof(GlobalRows))]
        public void EngineCallsReachTheEngineThenExitAndCustomTriggersFire(Type type, string pin, object value, Func<object> read, object expected)
        {
            var block = graph.Place(type);
            if (pin != null) Set(block, pin, value);
            block.AddCustomTrigger("Then");
            Run(block, "In");
            Assert.Equal(expected, read());
            Assert.Equal(new[] { "Exit", "Then" }, block.FiredTriggers);
        }

        /// <summary>Value getter, its output pin, what sets the engine (or the block's input) up, and the value read.</summary>
        public static TheoryData<Type, string, Action<LogicBlock>, object> GetterRows => new TheoryData<Type, string, Action<LogicBlock>, object>
        {
            { typeof(InputmousePositionGet), "mousePosition", b => Simulator.SetMousePosition(new Vector3(12, 34, 0)), new Vector3(12, 34, 0) }, // O34
            { typeof(ScreenwidthGet), "width", b => Simulator.SetScreen(1920, 1080), 1920 }, // O58
            { typeof(ScreenheightGet), "height", b => Simulator.SetScreen(1920, 1080), 1080 }, // O58
            { typeof(TimedeltaTimeGet), "deltaTime", b => Simulator.Frame(0.05f), 0.05f }, // O62
            { typeof(TimetimeScaleGet), "timeScale", b => { var s = b.Graph.Place<TimetimeScaleSet>(); Set(s, "timeScale", 0.5f); s.Enter("In"); }, 0.5f }, // O63
            { typeof(Vector3xGet), "xOut", b => Set(b, "Vector3In", new Vector3(1, 2, 3)), 1f }, // O70
            { typeof(Vector3yGet), "yOut", b => Set(b, "Vector3In", new Vector3(1, 2, 3)), 2f }, // O70
            { typeof(Vector3zGet), "zOut", b => Set(b, "Vector3In", new Vector3(1, 2, 3)), 3f }, // O70
        };

        /// <summary>
        /// No trigger is entered; the output is read right after `arrange`, so each getter must
        /// give the current engine value when read. The timeScale row writes through a separate
        /// TimetimeScaleSet block on the same graph, entering it directly.
        /// </summary>
        [Theory] // O34, O58, O62, O63, O70
        [MemberData(nameof(GetterRows))]
        public void ValueGettersReadThroughTheirOutput(Type type, string output, Action<LogicBlock> arrange, object expected)
        {
            var block = graph.Place(type);
            arrange(block);
            Assert.Equal(expected, Get(block, output));
        }

        /// <summary>
        /// All three blocks run once per frame through ConnectUpdate, and Fired joins each block's
        /// last trigger. Frame one, with the button just pressed: held and down are TRUE, up is
        /// FALSE. Frame two, still held: only held is TRUE, since down covers the single frame of
        /// the press. Frame three, after release: only up is TRUE, and its result pin is true as
        /// well.
        /// </summary>
        [Fact] // O33
        public void MouseButtonBlocksBranchOnHeldPressedAndReleased()
        {
            var blocks = new LogicBlock[] { Place<InputGetMouseButtonDo>(), Place<InputGetMouseButtonDownDo>(), Place<InputGetMouseButtonUpDo>() };
            foreach (var b in blocks) graph.ConnectUpdate(b, "In");
            string Fired() => string.Join(",", blocks.Select(b => b.FiredTriggers.Last()));
            Simulator.SetMouseButton(0, true);
            Frames(1);
            Assert.Equal("TRUE,TRUE,FALSE", Fired());
            Frames(1);
            Assert.Equal("TRUE,FALSE,FALSE", Fired());
            Simulator.SetMouseButton(0, false);
            Frames(1);
            Assert.Equal("FALSE,FALSE,TRUE", Fired());
            Assert.True((bool)Get(blocks[2], "result"));
        }

        /// <summary>
        /// Each row gives the text or the image variant of the button, the pin that carries its
        /// content, and that content.
        /// </summary>
        public static TheoryData<Type, string, object> ButtonRows => new TheoryData<Type, string, object>
        {
            { typeof(GUIButtonDo3), "textIn", "Go" },
            { typeof(GUIButtonDo4), "imageIn", texture },
        };

        /// <summary>
        /// Both buttons share y 20..50 and differ in x: 10..110 for hit, 300..400 for miss. The
        /// click at GUI x 50 therefore lands only in hit, which fires TRUE while miss fires FALSE,
        /// each exactly once. The draw log must also hold a Button with hit's rect and the given
        /// content.
        /// </summary>
        [Theory] // O25
        [MemberData(nameof(ButtonRows))]
        public void GuiButtonFiresTrueOnlyForAClickInsideIt(Type type, string pin, object content)
        {
            LogicBlock hit = graph.Place(type), miss = graph.Place(type);
            Set(hit, "positionIn", new Rect(10, 20, 100, 30));
            Set(miss, "positionIn", new Rect(300, 20, 100, 30));
            foreach (var b in new[] { hit, miss })
            {
                Set(b, pin, content);
                graph.ConnectUpdate(b, "In");
            }
            // The mouse is given in screen coordinates with y from the bottom; the GUI point lies
            // inside hit's rect.
            Simulator.SetMousePosition(new Vector3(50, 565, 0)); // GUI point (50, 35)
            Simulator.SetMouseButton(0, true);
            Frames(1);
            Assert.Equal(new[] { "TRUE" }, hit.FiredTriggers);
            Assert.True((bool)Get(hit, "result"));
            Assert.Equal(new[] { "FALSE" }, miss.FiredTriggers);
            // The cast makes ?? choose the texture when one was drawn and the text otherwise, so
            // one check serves both rows.
            Assert.Contains(GUI.Drawn, c => c.kind == "Button" && c.rect == new Rect(10, 20, 100, 30) && Equals((object)c.texture ?? c.text, content));
        }

        /// <summary>
        /// The single block must leave exactly one entry in GUI.Drawn, logged under the block's
        /// Title, with its rect and content as set.
        /// </summary>
        [Theory] // O26, O27
        [InlineData(typeof(GUILabelDo1), "imageIn")]
        [InlineData(typeof(GUIBoxDo3), "textIn")]
        public void GuiBlocksDrawAtTheirPosition(Type type, string pin)
        {
            var block = graph.Place(type);
            object content = pin == "imageIn" ? (object)texture : "Score";
            Set(block, "positionIn", new Rect(10, 20, 64, 64));
            Set(block, pin, content);
            Run(block, "In");
            var drawn = GUI.Drawn.Single();
            Assert.Equal(block.Title, drawn.kind);
            Assert.Equal(new Rect(10, 20, 64, 64), drawn.rect);
            Assert.Equal(content, (object)drawn.texture ?? drawn.text);
            Assert.Equal("Exit", block.FiredTriggers.First());
        }

        /// <summary>
        /// Selection grid: 300 pixels across 3 columns gives 100-pixel cells, so mouse x 250 falls
        /// in cell 2, counting from zero. Slider: 200 pixels spanning 0..10, so x 50 is a quarter
        /// of the way, 0 + 10 × 50 / 200 = 2.5. Each mouse y is chosen to land inside its control.
        /// </summary>
        public static TheoryData<Type, object[], Vector3, object> GuiInputRows => new TheoryData<Type, object[], Vector3, object>
        {
            { typeof(GUISelectionGridDo4), new object[] { "positionIn", new Rect(0, 0, 300, 50), "imagesIn", new[] { texture, texture, texture }, "xCountIn", 3 }, new Vector3(250, 575, 0), 2 }, // O28
            { typeof(GUIHorizontalSliderDo1), new object[] { "positionIn", new Rect(0, 0, 200, 20), "valueIn", 1f, "leftValueIn", 0f, "rightValueIn", 10f }, new Vector3(50, 590, 0), 2.5f }, // O29
        };

        /// <summary>
        /// As in the button test, the block runs each frame; after one frame with the button held,
        /// result must hold the control's answer, and exactly one draw is logged, under the block's
        /// Title.
        /// </summary>
        [Theory] // O28, O29
        [MemberData(nameof(GuiInputRows))]
        public void GuiControlsAnswerTheClick(Type type, object[] inputs, Vector3 mouse, object expected)
        {
            var block = graph.Place(type);
            for (int i = 0; i < inputs.Length; i += 2) Set(block, (string)inputs[i], inputs[i + 1]);
            graph.ConnectUpdate(block, "In");
            Simulator.SetMousePosition(mouse);
            Simulator.SetMouseButton(0, true);
            Frames(1);
            Assert.Equal(expected, Get(block, "result"));
            Assert.Equal(block.Title, GUI.Drawn.Single().kind);
        }

        /// <summary>
        /// Entering the area draws BeginArea and fires Exit into the box, which draws inside the
        /// area; EndArea follows. Entering the box again on its own draws it outside any area. The
        /// inner box is offset by the area's origin, (10, 10) + (100, 100) = (110, 110), while the
        /// outer one keeps its own rect. A StackDepth of zero afterwards shows the area was closed.
        /// </summary>
        [Fact] // O30
        public void GuiLayoutAreaHoldsWhatExitDraws()
        {
            var area = Place<GUILayoutBeginAreaDo4>();
            var box = Place<GUIBoxDo3>();
            Set(area, "screenRectIn", new Rect(100, 100, 200, 200));
            Set(box, "positionIn", new Rect(10, 10, 50, 20));
            graph.Connect(area, "Exit", box, "In");
            Run(area, "In");
            box.Enter("In");
            Assert.Equal(new[] { "BeginArea", "Box", "EndArea", "Box" }, GUI.Drawn.Select(c => c.kind));
            Assert.Equal(new Rect(110, 110, 50, 20), GUI.Drawn[1].rect);
            Assert.Equal(new Rect(10, 10, 50, 20), GUI.Drawn[3].rect);
            Assert.Equal(0, area.StackDepth);
        }

        /// <summary>
        /// The four boxes go to Destroy with a 0.5 s delay, Destroy, DestroyImmediate and its other
        /// overload. `b == null` uses UnityEngine.Object's ==, so a destroyed object compares equal
        /// to null while the reference remains. Only the immediate ones are gone at once, plain
        /// Destroy takes effect after one frame, and the delayed one only once the 25 further
        /// frames have passed.
        /// </summary>
        [Fact] // O40
        public void DestroyBlocksRemoveTheObject()
        {
            var boxes = Enumerable.Range(0, 4).Select(i => new GameObject("box" + i)).ToArray();
            var types = new[] { typeof(ObjectDestroyDo), typeof(ObjectDestroyDo1), typeof(ObjectDestroyImmediateDo), typeof(ObjectDestroyImmediateDo1) };
            for (int i = 0; i < 4; i++)
            {
                var block = graph.Place(types[i]);
                Set(block, "objIn", boxes[i]);
                // Only the first box, the one given to ObjectDestroyDo, gets a delay.
                if (i == 0) Set(block, "tIn", 0.5f);
                Run(block, "In");
            }
            Assert.Equal(new[] { false, false, true, true }, boxes.Select(b => b == null));
            Frames(1);
            Assert.Equal(new[] { false, true, true, true }, boxes.Select(b => b == null));
            Frames(25);
            Assert.True(boxes[0] == null);
        }

        /// <summary>
        /// The plain clone must be a new object named "box(Clone)" that still has the
        /// SphereCollider. The other overload must place its copy at the given position and
        /// rotation and fire only Exit.
        /// </summary>
        [Fact] // O41
        public void InstantiateBlocksCloneTheOriginal()
        {
            var box = new GameObject("box", typeof(SphereCollider));
            var plain = Place<ObjectInstantiateDo1>();
            var placed = Place<ObjectInstantiateDo>();
            Set(plain, "originalIn", box);
            Set(placed, "originalIn", box);
            Set(placed, "positionIn", new Vector3(1, 2, 3));
            Set(placed, "rotationIn", Quaternion.Euler(0, 90, 0));
            Run(plain, "In");
            Run(placed, "In");
            var copy = (GameObject)Get(plain, "result");
            var moved = (GameObject)Get(placed, "result");
            Assert.NotSame(box, copy);
            Assert.Equal("box(Clone)", copy.name);
            Assert.NotNull(copy.GetComponent<SphereCollider>());
            Assert.Equal(new Vector3(1, 2, 3), moved.transform.position);
            Assert.True(moved.transform.rotation == Quaternion.Euler(0, 90, 0));
            Assert.Equal(new[] { "Exit" }, placed.FiredTriggers);
        }

        /// <summary>
        /// Two objects get the tag and one does not. The result must name a and b in that order, so
        /// the test expects the search to return objects in creation order.
        /// </summary>
        [Fact] // O43
        public void FindGameObjectsWithTagFindsEveryTaggedObject()
        {
            new GameObject("a") { tag = "Respawn" };
            new GameObject("b") { tag = "Respawn" };
            new GameObject("c");
            var block = Place<GameObjectFindGameObjectsWithTagDo>();
            Set(block, "tagIn", "Respawn");
            Run(block, "In");
            Assert.Equal(new[] { "a", "b" }, ((GameObject[])Get(block, "result")).Select(g => g.name));
        }

        /// <summary>
        /// Stored keys must give their stored value and ignore the default: 2.5, not 1. A missing
        /// key must give the default set on the pin (3) or, where no default is set, 0f.
        /// </summary>
        [Fact] // O50
        public void PlayerPrefsReadsGiveTheStoredValueOrTheDefault()
        {
            PlayerPrefs.SetFloat("speed", 2.5f);
            PlayerPrefs.SetInt("lives", 7);
            var stored = Place<PlayerPrefsGetFloatDo>();
            var storedInt = Place<PlayerPrefsGetIntDo1>();
            var missing = Place<PlayerPrefsGetIntDo>();
            var missingFloat = Place<PlayerPrefsGetFloatDo1>();
            Set(stored, "keyIn", "speed");
            Set(stored, "defaultValueIn", 1f);
            Set(storedInt, "keyIn", "lives");
            Set(missing, "keyIn", "coins");
            Set(missing, "defaultValueIn", 3);
            Set(missingFloat, "keyIn", "coins");
            foreach (var b in new LogicBlock[] { stored, storedInt, missing, missingFloat }) Run(b, "In");
            Assert.Equal(2.5f, Get(stored, "result"));
            Assert.Equal(7, Get(storedInt, "result"));
            Assert.Equal(3, Get(missing, "result"));
            Assert.Equal(0f, Get(missingFloat, "result"));
        }

        /// <summary>
        /// Each getter reads its key through a link to its setter's keyOut, so the key flows from
        /// setter to getter when Exit fires. Entries confirms that the int landed in the store
        /// under "lives".
        /// </summary>
        [Fact] // O51
        public void PlayerPrefsWritesAreReadBack()
        {
            var setInt = Place<PlayerPrefsSetIntDo>();
            var getInt = Place<PlayerPrefsGetIntDo>();
            var setFloat = Place<PlayerPrefsSetFloatDo>();
            var getFloat = Place<PlayerPrefsGetFloatDo1>();
            Set(setInt, "keyIn", "lives");
            Set(setInt, "valueIn", 7);
            Set(setFloat, "keyIn", "speed");
            Set(setFloat, "valueIn", 2.5f);
            graph.Connect(setInt, "Exit", getInt, "In");
            graph.Connect(getInt.GetVariable("keyIn"), setInt.GetVariable("keyOut"));
            graph.Connect(setFloat, "Exit", getFloat, "In");
            graph.Connect(getFloat.GetVariable("keyIn"), setFloat.GetVariable("keyOut"));
            Run(setInt, "In");
            Run(setFloat, "In");
            Assert.Equal(7, Get(getInt, "result"));
            Assert.Equal(2.5f, Get(getFloat, "result"));
            Assert.Equal(7, PlayerPrefs.Entries["lives"]);
        }

        /// <summary>
        /// One raise must move the level up by exactly one. Six more raises must stop at the last
        /// level, names.Length − 1, without passing it, and one lowering then gives names.Length −
        /// 2. Set followed by Get must read back index 1.
        /// </summary>
        [Fact] // O52
        public void QualityLevelMovesByOneWithinItsRange()
        {
            var up = Place<QualitySettingsIncreaseLevelDo1>();
            var down = Place<QualitySettingsDecreaseLevelDo1>();
            var set = Place<QualitySettingsSetQualityLevelDo1>();
            var get = Place<QualitySettingsGetQualityLevelDo>();
            int start = QualitySettings.GetQualityLevel();
            Run(up, "In");
            Assert.Equal(start + 1, QualitySettings.GetQualityLevel());
            for (int i = 0; i < 6; i++) Run(up, "In");
            Assert.Equal(QualitySettings.names.Length - 1, QualitySettings.GetQualityLevel());
            Run(down, "In");
            Assert.Equal(QualitySettings.names.Length - 2, QualitySettings.GetQualityLevel());
            Set(set, "indexIn", 1);
            Run(set, "In");
            Run(get, "In");
            Assert.Equal(1, Get(get, "result"));
        }

        /// <summary>
        /// Combine on the root must batch its child and grandchild, parent before descendant, and
        /// not the root itself.
        /// </summary>
        [Fact] // O61
        public void StaticBatchingCombinesTheRootsChildren()
        {
            var root = new GameObject("root");
            var child = new GameObject("child");
            var grandchild = new GameObject("grandchild");
            child.transform.parent = root.transform;
            grandchild.transform.parent = child.transform;
            var block = Place<StaticBatchingUtilityCombineDo>();
            Set(block, "staticBatchRootIn", root);
            Run(block, "In");
            Assert.Equal(new[] { child, grandchild }, StaticBatchingUtility.Batched);
            Assert.Equal("Exit", block.FiredTriggers.First());
        }
    }
}
