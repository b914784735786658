namespace Obvobex.Vizio.UnityEngineBlocks
{
	// A visual logic block for an object method.
	// If the target object isn't specified and the method is not static,
	// 'self' will be used as the target.
	[Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("DestroyImmediate", "UnityEngine/Object", ParentName="Object Do")]
	public class ObjectDestroyImmediateDo : Obvobex.Vizio.Runtime.LogicBlock
	{
		// Variables that are visible in the blueprint.
		// They are used for parameter, self, return and variable names.
		public Obvobex.Vizio.Runtime.Variable objIn;
		/// <summary>
		/// Receives the reference after destruction. Unity's equality check then treats it as null.
		/// </summary>
		public Obvobex.Vizio.Runtime.Variable objOut;

		[Obvobex.Vizio.Runtime.ParameterAttribute(Obvobex.Vizio.Runtime.VariableType.Input, typeof(System.Boolean), Name="allowDestroyingAssets")]
		public Obvobex.Vizio.Runtime.Variable allowDestroyingAssetsIn;

		[Obvobex.Vizio.Runtime.ParameterAttribute(Obvobex.Vizio.Runtime.VariableType.Output, typeof(System.Boolean), Name="allowDestroyingAssets")]
		public Obvobex.Vizio.Runtime.Variable allowDestroyingAssetsOut;

		// Initialize output triggers.
		public override void OnInitializeDefaultData ()
		{
			// Register output trigger called "Exit".
			RegisterOutputTrigger("Exit");
		}
		
		// Invoked by the runtime when the block is triggered
		[Obvobex.Vizio.Runtime.EntryTriggerAttribute]
		public void In()
		{
			// Set up parameters
			System.Object target = objIn.Value;
			// The value must be a bool. Unboxing null or another type throws before anything is
			// destroyed. Passing true lets assets themselves be deleted, not only scene instances.
			System.Boolean allowDestroyingAssets = (System.Boolean)allowDestroyingAssetsIn.Value;
			
			// Invoke method
			UnityEngine.Object.DestroyImmediate(
				// Pass target and parameters if the method is not static
				(UnityEngine.Object)target,
				allowDestroyingAssets
				);
			
			// Output variables
			objOut.Value = objIn.Value;
			// Outputs are set after destruction, so blocks reached from the triggers below must
			// not use objOut as a live object.
			allowDestroyingAssetsOut.Value = allowDestroyingAssetsIn.Value;	
			// Activate output trigger to continue the blueprint execution.
			ActivateTrigger();

			// Activate custom output triggers
			ActivateCustomTriggers();
		}

		// Return true to show custom output triggers.
		public override bool GetUseCustomTriggers()
		{
			// Shows custom output triggers, which ActivateCustomTriggers fires after the plain
			// ActivateTrigger call.
			return true;
		}
	}
}
