using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks {
	/// <summary>
	/// Generated logic block that provides access to GUI.SelectionGrid method as a Vizio "do" block.
	/// </summary>
	[VisualLogicBlock( "SelectionGrid", @"UnityEngine/GUI", ParentName = "GUI Do" )]
	public class GUISelectionGridDo4 : LogicBlock
	{
		/// <summary>
		/// The delegate for "position" parameter, which normally means UnityEngine.GUI.SelectionGrid method's position parameter, defaultValue is missing.
		/// </summary>
		[Parameter( VariableType.Input, typeof( Rect ), Name = "position" )]
		public Variable positionIn;

		/// <summary>
		/// The output for "position" parameter, which normally means UnityEngine.GUI.SelectionGrid method's position parameter.
		/// </summary>
		[Parameter( VariableType.Output, typeof( Rect ), Name = "position" )]
		public Variable positionOut;

		/// <summary>
		/// The delegate for "selected" parameter, which normally means UnityEngine.GUI.SelectionGrid method's selected parameter, defaultValue is missing.
		/// </summary>
		[Parameter( VariableType.Input, typeof( int ), Name = "selected" )]
		public Variable selectedIn;

		/// <summary>
		/// The output for "selected" parameter, which normally means UnityEngine.GUI.SelectionGrid method's selected parameter.
		/// </summary>
		[Parameter( VariableType.Output, typeof( int ), Name = "selected" )]
		public Variable selectedOut;

		/// <summary>
		/// The delegate for "images" parameter, which normally means UnityEngine.GUI.SelectionGrid method's images parameter, defaultValue is missing.
		/// </summary>
		[Parameter( VariableType.Input, typeof( Texture[] ), Name = "images" )]
		public Variable imagesIn;

		/// <summary>
		/// The output for "images" parameter, which normally means UnityEngine.GUI.SelectionGrid method's images parameter.
		/// </summary>
		[Parameter( VariableType.Output, typeof( Texture[] ), Name = "images" )]
		public Variable imagesOut;

		/// <summary>
		/// The delegate for "xCount" parameter, which normally means UnityEngine.GUI.SelectionGrid method's xCount parameter, defaultValue is missing.
		/// </summary>
		[Parameter( VariableType.Input, typeof( int ), Name = "xCount" )]
		public Variable xCountIn;

		/// <summary>
		/// The output for "xCount" parameter, which normally means UnityEngine.GUI.SelectionGrid method's xCount parameter.
		/// </summary>
		[Parameter( VariableType.Output, typeof( int ), Name = "xCount" )]
		public Variable xCountOut;

		/// <summary>
		/// The delegate for "style" parameter, which normally means UnityEngine.GUI.SelectionGrid method's style parameter, defaultValue is missing.
		/// </summary>
		[Parameter( VariableType.Input, typeof( GUIStyle ), Name = "style" )]
		public Variable styleIn;

		/// <summary>
		/// The output for "style" parameter, which normally means UnityEngine.GUI.SelectionGrid method's style parameter.
		/// </summary>
		[Parameter( VariableType.Output, typeof( GUIStyle ), Name = "style" )]
		public Variable styleOut;

		/// <summary>
		/// The display of return in "do" type, which normally means UnityEngine.GUI.SelectionGrid's return.
		/// </summary>
		[Parameter( VariableType.Output, typeof( int ), Name = "result" )]
		public Variable result;

		/// <summary>
		/// The constructor of the logicblock, which normally means UnityEngine.GUI.SelectionGrid method call script initialize.
		/// </summary>
		public GUISelectionGridDo4( ) : base() {}
		
		/// <summary>
		/// The OnInitializeDefaultData, which normally means UnityEngine.GUI.SelectionGrid method call script data initialize.
		/// </summary>
		public override void OnInitializeDefaultData() {
			RegisterOutputTrigger( "Exit" );  // we must allow the logic flow continue
		}
		
        /// <summary>
        /// The In Interface, which normally means a call to UnityEngine.GUI.SelectionGrid call.
        /// </summary>
		[ EntryTrigger ]
		public void In() {
            			// GUI.SelectionGrid returns the index chosen on this pass, and result
            			// carries it, while selectedOut still holds the index that was passed in.
            			// To make a choice stick, feed result back into "selected" on the next
            			// pass, or the grid goes back to the old index. xCount is the column
            			// count: 5 images with xCount 2 lay out in 3 rows. Unboxing casts such as
            			// (Rect) and (int) throw if the stored value is null or a different boxed
            			// type, and then no output is copied and no trigger fires.
            			result.Value = GUI.SelectionGrid( ( Rect ) this.positionIn.Value, ( int ) this.selectedIn.Value, ( Texture[] ) this.imagesIn.Value, ( int ) this.xCountIn.Value, ( GUIStyle ) this.styleIn.Value );
			// Outputs are written only after the call returns. If it throws, downstream blocks
			// still see the previous pass's values.
			positionOut.Value = positionIn.Value;
			selectedOut.Value = selectedIn.Value;
			imagesOut.Value = imagesIn.Value;
			xCountOut.Value = xCountIn.Value;
			styleOut.Value = styleIn.Value;
			ActivateTrigger();
			// Custom triggers fire after Exit, paired with GetUseCustomTriggers returning true.
			// The Button block and the blocks with an Error path neither override it nor call
			// ActivateCustomTriggers.
			ActivateCustomTriggers();
		}

		/// <summary>
		/// Kept true alongside the ActivateCustomTriggers call in In; the two appear together in
		/// every block here that has either.
		/// </summary>
		public override bool GetUseCustomTriggers() { return true; }

    }

    /// <summary>
	/// Generated logic block that provides access to GUI.Box method as a Vizio "do" block.
	/// </summary>
	[VisualLogicBlock( "Box", @"UnityEngine/GUI", ParentName = "GUI Do" )]
	public class GUIBoxDo3 : LogicBlock
	{
		/// <summary>
		/// The delegate for "position" parameter, which normally means UnityEngine.GUI.Box method's position parameter, defaultValue is missing.
		/// </summary>
		[Parameter( VariableType.Input, typeof( Rect ), Name = "position" )]
		public Variable positionIn;

		/// <summary>
		/// The output for "position" parameter, which normally means UnityEngine.GUI.Box method's position parameter.
		/// </summary>
		[Parameter( VariableType.Output, typeof( Rect ), Name = "position" )]
		public Variable positionOut;

		/// <summary>
		/// The delegate for "text" parameter, which normally means UnityEngine.GUI.Box method's text parameter, defaultValue is missing.
		/// </summary>
		[Parameter( VariableType.Input, typeof( string ), Name = "text" )]
		public Variable textIn;

		/// <summary>
		/// The output for "text" parameter, which normally means UnityEngine.GUI.Box method's text parameter.
		/// </summary>
		[Parameter( VariableType.Output, typeof( string ), Name = "text" )]
		public Variable textOut;

		/// <summary>
		/// The delegate for "style" parameter, which normally means UnityEngine.GUI.Box method's style parameter, defaultValue is missing.
		/// </summary>
		[Parameter( VariableType.Input, typeof( GUIStyle ), Name = "style" )]
		public Variable styleIn;

		/// <summary>
		/// The output for "style" parameter, which normally means UnityEngine.GUI.Box method's style parameter.
		/// </summary>
		[Parameter( VariableType.Output, typeof( GUIStyle ), Name = "style" )]
		public Variable styleOut;

		/// <summary>
		/// The constructor of the logicblock, which normally means UnityEngine.GUI.Box method call script initialize.
		/// </summary>
		public GUIBoxDo3( ) : base() {}
		
		/// <summary>
		/// The OnInitializeDefaultData, which normally means UnityEngine.GUI.Box method call script data initialize.
		/// </summary>
		public override void OnInitializeDefaultData() {
			RegisterOutputTrigger( "Exit" );  // we must allow the logic flow continue
		}
		
        /// <summary>
        /// The In Interface, which normally means a call to UnityEngine.GUI.Box call.
        /// </summary>
		[ EntryTrigger ]
		public void In() {
            			// GUI.Box returns nothing, so this block has no result output and its
            			// outputs only echo the inputs. A null style passes the reference cast
            			// unchanged, unlike the Rect unboxing.
            			GUI.Box( ( Rect ) this.positionIn.Value, ( string ) this.textIn.Value, ( GUIStyle ) this.styleIn.Value );
			positionOut.Value = positionIn.Value;
			textOut.Value = textIn.Value;
			styleOut.Value = styleIn.Value;
			ActivateTrigger();
			ActivateCustomTriggers();
		}

		public override bool GetUseCustomTriggers() { return true; }

    }

    /// <summary>
	/// Generated logic block that provides access to Input.mousePosition property as a Vizio "get" block.
	/// </summary>
	[VisualLogicBlock( "mousePosition", @"UnityEngine/Input", ParentName = "Input Get" )]
	public class InputmousePositionGet : LogicBlock
	{
		/// <summary>
		/// The event handler for the output variable "mousePosition".
		/// </summary>
		[ParameterEvents( OnGetValueDelegate = "mousePositionOut_onGetValue" )]
		[Parameter( VariableType.Output, typeof( Vector3 ), Name = "mousePosition" )]
		public Variable mousePosition;

        /// <summary>
        /// The constructor of the logicblock, which normally means UnityEngine.Input.mousePosition property instantiation.
        /// </summary>
        public InputmousePositionGet() : base() { }

        /// <summary>
        /// The on get value delegate of the output variable "mousePosition", which normally means getter of UnityEngine.Input.mousePosition property.
        /// </summary>
		public void mousePositionOut_onGetValue( VariableEventArgs args ) {
			// This runs each time the output is read, not from an entry trigger, and the block
			// registers no output triggers. The position is in screen pixels with the origin at
			// the bottom left and z always 0, while GUI Rects count y from the top. With a screen
			// 1080 pixels high, a mouse y of 1000 is a GUI y of 80.
			args.variableValue = Input.mousePosition;
		}


    }

    /// <summary>
	/// Generated logic block that provides access to Mathf.Lerp method as a Vizio "do" block.
	/// </summary>
	[VisualLogicBlock( "Lerp", @"UnityEngine/Mathf", ParentName = "Mathf Do" )]
	public class MathfLerpDo : LogicBlock
	{
		/// <summary>
		/// The delegate for "from" parameter, which normally means UnityEngine.Mathf.Lerp method's from parameter, defaultValue is missing.
		/// </summary>
		[Parameter( VariableType.Input, typeof( float ), Name = "from" )]
		public Variable fromIn;

		/// <summary>
		/// The output for "from" parameter, which normally means UnityEngine.Mathf.Lerp method's from parameter.
		/// </summary>
		[Parameter( VariableType.Output, typeof( float ), Name = "from" )]
		public Variable fromOut;

		/// <summary>
		/// The delegate for "to" parameter, which normally means UnityEngine.Mathf.Lerp method's to parameter, defaultValue is missing.
		/// </summary>
		[Parameter( VariableType.Input, typeof( float ), Name = "to" )]
		public Variable toIn;

		/// <summary>
		/// The output for "to" parameter, which normally means UnityEngine.Mathf.Lerp method's to parameter.
		/// </summary>
		[Parameter( VariableType.Output, typeof( float ), Name = "to" )]
		public Variable toOut;

		/// <summary>
		/// The delegate for "t" parameter, which normally means UnityEngine.Mathf.Lerp method's t parameter, defaultValue is missing.
		/// </summary>
		[Parameter( VariableType.Input, typeof( float ), Name = "t" )]
		public Variable tIn;

		/// <summary>
		/// The output for "t" parameter, which normally means UnityEngine.Mathf.Lerp method's t parameter.
		/// </summary>
		[Parameter( VariableType.Output, typeof( float ), Name = "t" )]
		public Variable tOut;

		/// <summary>
		/// The display of return in "do" type, which normally means UnityEngine.Mathf.Lerp's return.
		/// </summary>
		[Parameter( VariableType.Output, typeof( float ), Name = "result" )]
		public Variable result;

		/// <summary>
		/// The constructor of the logicblock, which normally means UnityEngine.Mathf.Lerp method call script initialize.
		/// </summary>
		public MathfLerpDo( ) : base() {}
		
		/// <summary>
		/// The OnInitializeDefaultData, which normally means UnityEngine.Mathf.Lerp method call script data initialize.
		/// </summary>
		public override void OnInitializeDefaultData() {
			RegisterOutputTrigger( "Exit" );  // we must allow the logic flow continue
		}
		
        /// <summary>
        /// The In Interface, which normally means a call to UnityEngine.Mathf.Lerp call.
        /// </summary>
		[ EntryTrigger ]
		public void In() {
            			// Mathf.Lerp clamps t to 0..1. From 10 to 20, t 0.25 gives 12.5, t 1.5
            			// gives 20 and t -1 gives 10.
            			result.Value = Mathf.Lerp( ( float ) this.fromIn.Value, ( float ) this.toIn.Value, ( float ) this.tIn.Value );
			fromOut.Value = fromIn.Value;
			toOut.Value = toIn.Value;
			tOut.Value = tIn.Value;
			ActivateTrigger();
			ActivateCustomTriggers();
		}

		public override bool GetUseCustomTriggers() { return true; }

    }

    /// <summary>
	/// Generated logic block that provides access to GameObject.SetActive method as a Vizio "do" block.
	/// </summary>
	[VisualLogicBlock( "SetActive", @"UnityEngine/GameObject", ParentName = "GameObject Do" )]
	public class GameObjectSetActiveDo : LogicBlock
	{
		/// <summary>
		/// The delegate for "GameObject Instance" parameter, which normally means the GameObject that UnityEngine.GameObject.SetActive is called on, defaultValue is missing.
		/// </summary>
		[Parameter( VariableType.Input, typeof( GameObject ), Name = "GameObject Instance" )]
		public Variable GameObjectIn;

		/// <summary>
		/// The output "Error Message", set when the GameObject instance is NULL.
		/// </summary>
		[Parameter( VariableType.Output, typeof( string ), Name = "Error Message" )]
		public Variable errorMessage;

		/// <summary>
		/// The delegate for "value" parameter, which normally means UnityEngine.GameObject.SetActive method's value parameter, defaultValue is missing.
		/// </summary>
		[Parameter( VariableType.Input, typeof( bool ), Name = "value" )]
		public Variable valueIn;

		/// <summary>
		/// The output for "value" parameter, which normally means UnityEngine.GameObject.SetActive method's value parameter.
		/// </summary>
		[Parameter( VariableType.Output, typeof( bool ), Name = "value" )]
		public Variable valueOut;

		/// <summary>
		/// The output of the GameObject that UnityEngine.GameObject.SetActive was called on.
		/// </summary>
		[Parameter( VariableType.Output, typeof( GameObject ), Name = "GameObject" )]
		public Variable result;

		/// <summary>
		/// The constructor of the logicblock, which normally means UnityEngine.GameObject.SetActive method call script initialize.
		/// </summary>
		public GameObjectSetActiveDo( ) : base() {}
		
		/// <summary>
		/// The OnInitializeDefaultData, which normally means UnityEngine.GameObject.SetActive method call script data initialize.
		/// </summary>
		public override void OnInitializeDefaultData() {
			RegisterOutputTrigger( "Exit" );  // we must allow the logic flow continue
			// Error fires only when the instance input is null, destroyed or of another type.
			// Every other call leaves through Exit.
			RegisterOutputTrigger( "Error" );
		}
		
        /// <summary>
        /// The In Interface, which normally means a call to UnityEngine.GameObject.SetActive call.
        /// </summary>
		[ EntryTrigger ]
		public void In() {
			// The "as" cast gives null both for an empty input and for a value of another type, so
			// both take the Error path. Because instance is typed GameObject, the comparison uses Unity's
			// overloaded equality, which also treats a destroyed object as null.
			GameObject instance=GameObjectIn.Value as GameObject;
			if (instance==null) {
				errorMessage.Value="GameObject Instance is NULL";
				ActivateTrigger("Error");
				// Returning here skips SetActive and every output, so valueOut and result keep
				// whatever they held after the last successful call.
				return;
            }
            // If valueIn does not hold a boxed bool, this cast throws after the null check has
            // passed, and neither trigger fires.
            instance.SetActive( ( bool ) this.valueIn.Value );
			valueOut.Value = valueIn.Value;
            result.Value = instance;
			ActivateTrigger();
		}
	}


    /// <summary>
	/// Generated logic block that provides access to AudioSource.volume property as a Vizio "set" block.
	/// </summary>
	[VisualLogicBlock( "volume", @"UnityEngine/AudioSource", ParentName = "AudioSource Set" )]
	public class AudioSourcevolumeSet : LogicBlock
	{
		/// <summary>
		/// The delegate of the input variable "AudioSource" for property setter of UnityEngine.AudioSource.volume property.
		/// </summary>
		[Parameter( VariableType.Input, typeof( AudioSource ), Name = "AudioSource" )]
		public Variable AudioSourceIn;

		/// <summary>
		/// The delegate of the input variable "volume" for property setter of UnityEngine.AudioSource.volume property.
		/// </summary>
		[Parameter( VariableType.Input, typeof( float ), Name = "volume" )]
		public Variable volumeIn;

		/// <summary>
		/// The output of the display variable "AudioSource" for property setter of UnityEngine.AudioSource.volume property.
		/// </summary>
		[Parameter( VariableType.Output, typeof( AudioSource ), Name = "AudioSource" )]
		public Variable AudioSourceOut;

		/// <summary>
		/// The output "Error Message", set when the AudioSource is NULL.
		/// </summary>
		[Parameter( VariableType.Output, typeof( string ), Name = "Error Message" )]
		public Variable errorMessage;

        /// <summary>
        /// The constructor of the logicblock, which normally means UnityEngine.AudioSource.volume property instantiation.
        /// </summary>
        public AudioSourcevolumeSet() : base() { }


		/// <summary>
		/// The OnInitializeDefaultData, which normally means UnityEngine.AudioSource.volume property setter script data initialize.
		/// </summary>
		public override void OnInitializeDefaultData() {
			RegisterOutputTrigger( "Exit" );  // we must allow the logic flow continue
			RegisterOutputTrigger( "Error" );
		}
		
		/// <summary>
		/// The In Interface, which normally means a call to UnityEngine.AudioSource.volume property setter.
		/// </summary>
		[ EntryTrigger ]
		public void In() {
			bool check=true;
			AudioSource source=AudioSourceIn.Value as AudioSource;
			bool found=(source != null);
			// Because source is typed AudioSource, Unity's equality also counts a destroyed component
			// as null. check is always true, so exactly one of Error or Exit fires on each call.
			if (!found) {
				// The message is written before Error fires, so blocks on that path can read it. A
				// later successful call leaves this text in place.
				errorMessage.Value="AudioSource is NULL";
				ActivateTrigger("Error");
				
			} else if ( found == check ) {
				// Volume runs from 0 (silent) to 1 (full). The volume input is not passed on as an
				// output; only the AudioSource is.
				source.volume = ( float ) this.volumeIn.Value;
				AudioSourceOut.Value = source;
				ActivateTrigger();
			}
		}
    }


    /// <summary>
	/// Generated logic block that provides access to GUIText.fontSize property as a Vizio "set" block.
	/// </summary>
	[VisualLogicBlock( "fontSize", @"UnityEngine/GUIText", ParentName = "GUIText Set" )]
	public class GUITextfontSizeSet : LogicBlock
	{
		/// <summary>
		/// The delegate of the input variable "GUIText" for property setter of UnityEngine.GUIText.fontSize property.
		/// </summary>
		[Parameter( VariableType.Input, typeof( GUIText ), Name = "GUIText" )]
		public Variable GUITextIn;

		/// <summary>
		/// The delegate of the input variable "fontSize" for property setter of UnityEngine.GUIText.fontSize property.
		/// </summary>
		[Parameter( VariableType.Input, typeof( int ), Name = "fontSize" )]
		public Variable fontSizeIn;

		/// <summary>
		/// The output of the display variable "GUIText" for property setter of UnityEngine.GUIText.fontSize property.
		/// </summary>
		[Parameter( VariableType.Output, typeof( GUIText ), Name = "GUIText" )]
		public Variable GUITextOut;

		/// <summary>
		/// The output "Error Message", set when the GUIText is NULL.
		/// </summary>
		[Parameter( VariableType.Output, typeof( string ), Name = "Error Message" )]
		public Variable errorMessage;

        /// <summary>
        /// The constructor of the logicblock, which normally means UnityEngine.GUIText.fontSize property instantiation.
        /// </summary>
        public GUITextfontSizeSet() : base() { }


		/// <summary>
		/// The OnInitializeDefaultData, which normally means UnityEngine.GUIText.fontSize property setter script data initialize.
		/// </summary>
		public override void OnInitializeDefaultData() {
			RegisterOutputTrigger( "Exit" );  // we must allow the logic flow continue
			RegisterOutputTrigger( "Error" );
		}
		
		/// <summary>
		/// The In Interface, which normally means a call to UnityEngine.GUIText.fontSize property setter.
		/// </summary>
		[ EntryTrigger ]
		public void In() {
			bool check=true;
			GUIText guiText=GUITextIn.Value as GUIText;
			bool found=(guiText != null);
			if (!found) {
				errorMessage.Value="GUIText is NULL";
				ActivateTrigger("Error");
				
			} else if ( found == check ) {
				// A fontSize of 0 makes the GUIText use its font's default size. The int unboxing
				// throws if the input holds another numeric type, such as a boxed float.
				guiText.fontSize = ( int ) this.fontSizeIn.Value;
				GUITextOut.Value = guiText;
				ActivateTrigger();
			}
		}
    }


    /// <summary>
	/// Generated logic block that provides access to GUITexture.texture property as a Vizio "set" block.
	/// </summary>
	[VisualLogicBlock( "texture", @"UnityEngine/GUITexture", ParentName = "GUITexture Set" )]
	public class GUITexturetextureSet : LogicBlock
	{
		/// <summary>
		/// The delegate of the input variable "GUITexture" for property setter of UnityEngine.GUITexture.texture property.
		/// </summary>
		[Parameter( VariableType.Input, typeof( GUITexture ), Name = "GUITexture" )]
		public Variable GUITextureIn;

		/// <summary>
		/// The delegate of the input variable "texture" for property setter of UnityEngine.GUITexture.texture property.
		/// </summary>
		[Parameter( VariableType.Input, typeof( Texture ), Name = "texture" )]
		public Variable textureIn;

		/// <summary>
		/// The output of the display variable "GUITexture" for property setter of UnityEngine.GUITexture.texture property.
		/// </summary>
		[Parameter( VariableType.Output, typeof( GUITexture ), Name = "GUITexture" )]
		public Variable GUITextureOut;

		/// <summary>
		/// The output "Error Message", set when the GUITexture is NULL.
		/// </summary>
		[Parameter( VariableType.Output, typeof( string ), Name = "Error Message" )]
		public Variable errorMessage;

        /// <summary>
        /// The constructor of the logicblock, which normally means UnityEngine.GUITexture.texture property instantiation.
        /// </summary>
        public GUITexturetextureSet() : base() { }


		/// <summary>
		/// The OnInitializeDefaultData, which normally means UnityEngine.GUITexture.texture property setter script data initialize.
		/// </summary>
		public override void OnInitializeDefaultData() {
			RegisterOutputTrigger( "Exit" );  // we must allow the logic flow continue
			RegisterOutputTrigger( "Error" );
		}
		
		/// <summary>
		/// The In Interface, which normally means a call to UnityEngine.GUITexture.texture property setter.
		/// </summary>
		[ EntryTrigger ]
		public void In() {
			bool check=true;
			GUITexture guiTexture=GUITextureIn.Value as GUITexture;
			bool found=(guiTexture != null);
			if (!found) {
				errorMessage.Value="GUITexture is NULL";
				ActivateTrigger("Error");
				
			} else if ( found == check ) {
				// Only the GUITexture is checked. A null texture passes the reference cast and is
				// assigned as it stands.
				guiTexture.texture = ( Texture ) this.textureIn.Value;
				GUITextureOut.Value = guiTexture;
				ActivateTrigger();
			}
		}
	}

    /// <summary>
	/// Generated logic block that provides access to GUI.Button method as a Vizio "if" block.
	/// </summary>
	[VisualLogicBlock( "Button", @"UnityEngine/GUI", ParentName = "GUI Do" )]
	public class GUIButtonDo4 : LogicBlock
	{
		/// <summary>
		/// The delegate for "position" parameter, which normally means UnityEngine.GUI.Button method's position parameter, defaultValue is missing.
		/// </summary>
		[Parameter( VariableType.Input, typeof( Rect ), Name = "position" )]
		public Variable positionIn;

		/// <summary>
		/// The output for "position" parameter, which normally means UnityEngine.GUI.Button method's position parameter.
		/// </summary>
		[Parameter( VariableType.Output, typeof( Rect ), Name = "position" )]
		public Variable positionOut;

		/// <summary>
		/// The delegate for "image" parameter, which normally means UnityEngine.GUI.Button method's image parameter, defaultValue is missing.
		/// </summary>
		[Parameter( VariableType.Input, typeof( Texture ), Name = "image" )]
		public Variable imageIn;

		/// <summary>
		/// The output for "image" parameter, which normally means UnityEngine.GUI.Button method's image parameter.
		/// </summary>
		[Parameter( VariableType.Output, typeof( Texture ), Name = "image" )]
		public Variable imageOut;

		/// <summary>
		/// The delegate for "style" parameter, which normally means UnityEngine.GUI.Button method's style parameter, defaultValue is missing.
		/// </summary>
		[Parameter( VariableType.Input, typeof( GUIStyle ), Name = "style" )]
		public Variable styleIn;

		/// <summary>
		/// The output for "style" parameter, which normally means UnityEngine.GUI.Button method's style parameter.
		/// </summary>
		[Parameter( VariableType.Output, typeof( GUIStyle ), Name = "style" )]
		public Variable styleOut;

		/// <summary>
		/// The display of return in "if" type, which normally must be output as the logic judge return.
		/// </summary>
		[Parameter( VariableType.Output, typeof( bool ), Name = "result" )]
		public Variable result;

		/// <summary>
		/// The constructor of the logicblock, which normally means UnityEngine.GUI.Button method call script initialize.
		/// </summary>
		public GUIButtonDo4( ) : base() { }
		
		/// <summary>
		/// The OnInitializeDefaultData, which normally means UnityEngine.GUI.Button method call script data initialize.
		/// </summary>
		public override void OnInitializeDefaultData() {
			RegisterOutputTrigger( "TRUE" );
			RegisterOutputTrigger( "FALSE" );
		}

        /// <summary>
        /// The In Interface, which normally means a call to UnityEngine.GUI.Button call.
        /// </summary>
		[ EntryTrigger ]
		public void In() {
			// Like the other GUI blocks, this draws and reports input only when called inside
			// Unity's OnGUI. GUI.Button returns true only for the event in which a click on it
			// completes, so on most passes FALSE fires.
			result.Value = GUI.Button( ( Rect ) this.positionIn.Value, ( Texture ) this.imageIn.Value, ( GUIStyle ) this.styleIn.Value );
			positionOut.Value = positionIn.Value;
			imageOut.Value = imageIn.Value;
			styleOut.Value = styleIn.Value;
			if ((bool)result.Value) {
			    // Only FALSE is named here. The true case uses the unnamed activation, as the
			    // success path does in every other block in this file, and TRUE is the trigger
			    // registered first, so keep that registration order.
			    ActivateTrigger();
			} else {
			   ActivateTrigger("FALSE");
			}
		}
    }    

    /// <summary>
	/// Generated logic block that provides access to GameObject.rigidbody property as a Vizio "get" block.
	/// </summary>
	[VisualLogicBlock( "rigidbody", @"UnityEngine/GameObject", ParentName = "GameObject Get" )]
	public class GameObjectrigidbodyGet : LogicBlock
	{
		/// <summary>
		/// The delegate of the input variable "GameObject" for property getter of UnityEngine.GameObject.rigidbody property.
		/// </summary>
		[Parameter( VariableType.Input, typeof( GameObject ), Name = "GameObject" )]
		public Variable GameObjectIn;

		/// <summary>
		/// The output for "rigidbody", which normally means the value of UnityEngine.GameObject.rigidbody property.
		/// </summary>
		[Parameter( VariableType.Output, typeof( Rigidbody ), Name = "rigidbody" )]
		public Variable rigidbodyOut;

		/// <summary>
		/// The output "Error Message", set when the GameObject is NULL.
		/// </summary>
		[Parameter( VariableType.Output, typeof( string ), Name = "Error Message" )]
		public Variable errorMessage;
        
        /// <summary>
        /// The constructor of the logicblock, which normally means UnityEngine.GameObject.rigidbody property instantiation.
        /// </summary>
        public GameObjectrigidbodyGet() : base() { }


        /// <summary>
        /// The OnInitializeDefaultData, which normally means UnityEngine.GameObject.rigidbody property getter script data initialize.
        /// </summary>
        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Exit");  // we must allow the logic flow continue
            RegisterOutputTrigger("Error");
        }
		
		/// <summary>
		/// The In Interface, which normally means a call to UnityEngine.GameObject.rigidbody property getter.
		/// </summary>
		[ EntryTrigger ]
		public void In() {
			bool check=true;
			GameObject gameObject=GameObjectIn.Value as GameObject;
			bool found=(gameObject!=null);
			if (!found) {
				errorMessage.Value="GameObject is NULL";
				ActivateTrigger("Error");
						
			} else if (found==check){
				// A GameObject without a Rigidbody yields null here and still leaves through Exit.
				// Only a missing, destroyed or mistyped GameObject reaches Error.
				rigidbodyOut.Value = gameObject.rigidbody;
				ActivateTrigger();
			}
		}
	}
    /// <summary>
	/// Generated logic block that provides access to Input.multiTouchEnabled property as a Vizio "set" block.
	/// </summary>
	[VisualLogicBlock( "multiTouchEnabled", @"UnityEngine/Input", ParentName = "Input Set" )]
	public class InputmultiTouchEnabledSet : LogicBlock
	{
		/// <summary>
		/// The delegate of the input variable "multiTouchEnabled" for property setter of UnityEngine.Input.multiTouchEnabled property.
		/// </summary>
		[Parameter( VariableType.Input, typeof( bool ), Name = "multiTouchEnabled" )]
		public Variable multiTouchEnabled;

        /// <summary>
        /// The constructor of the logicblock, which normally means UnityEngine.Input.multiTouchEnabled property instantiation.
        /// </summary>
        public InputmultiTouchEnabledSet() : base() { }


		/// <summary>
		/// The OnInitializeDefaultData, which normally means UnityEngine.Input.multiTouchEnabled property setter script data initialize.
		/// </summary>
		public override void OnInitializeDefaultData() {
			RegisterOutputTrigger( "Exit" );  // we must allow the logic flow continue
		}

		/// <summary>
		/// The In Interface, which normally means a call to UnityEngine.Input.multiTouchEnabled property setter.
		/// </summary>
		[ EntryTrigger ]
		public void In() {
			// This changes a global input setting, so there is no instance to check and no Error
			// trigger. The new value is not echoed as an output.
			Input.multiTouchEnabled = ( bool ) this.multiTouchEnabled.Value;
			ActivateTrigger();
			ActivateCustomTriggers();
		}

		public override bool GetUseCustomTriggers() { return true; }

    }

    /// <summary>
	/// Generated logic block that provides access to AudioSource.Stop method as a Vizio "do" block.
	/// </summary>
	[VisualLogicBlock( "Stop", @"UnityEngine/AudioSource", ParentName = "AudioSource Do" )]
	public class AudioSourceStopDo : LogicBlock
	{
		/// <summary>
		/// The delegate for "AudioSource Instance" parameter, which normally means the AudioSource that UnityEngine.AudioSource.Stop is called on, defaultValue is missing.
		/// </summary>
		[Parameter( VariableType.Input, typeof( AudioSource ), Name = "AudioSource Instance" )]
		public Variable AudioSourceIn;
		
		/// <summary>
		/// The output "Error Message", set when the AudioSource instance is NULL.
		/// </summary>
		[Parameter( VariableType.Output, typeof( string ), Name = "Error Message" )]
		public Variable errorMessage;

		/// <summary>
		/// The output of the AudioSource that UnityEngine.AudioSource.Stop was called on.
		/// </summary>
		[Parameter( VariableType.Output, typeof( AudioSource ), Name = "AudioSource" )]
		public Variable result;

		/// <summary>
		/// The constructor of the logicblock, which normally means UnityEngine.AudioSource.Stop method call script initialize.
		/// </summary>
		public AudioSourceStopDo( ) : base() {}
		
		/// <summary>
		/// The OnInitializeDefaultData, which normally means UnityEngine.AudioSource.Stop method call script data initialize.
		/// </summary>
		public override void OnInitializeDefaultData() {
			RegisterOutputTrigger( "Exit" );  // we must allow the logic flow continue
			RegisterOutputTrigger( "Error" );
		}
		
        /// <summary>
        /// The In Interface, which normally means a call to UnityEngine.AudioSource.Stop call.
        /// </summary>
		[ EntryTrigger ]
		public void In() {
			AudioSource instance=AudioSourceIn.Value as AudioSource;
			if (instance==null) {
				errorMessage.Value="AudioSource Instance is NULL";
				ActivateTrigger("Error");
				return;
            }
            instance.Stop();
            // result is the same instance that was stopped, passed on so later blocks can use it
            // without wiring the input again.
            result.Value = instance;
			ActivateTrigger();
		}
	}

}
