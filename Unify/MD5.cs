/*
 * Turns the input string into its MD5 digest in lowercase hexadecimal and sends it out on Result,
 * encoding the text as UTF-8 before hashing.
 */
using System;
using System.Text;
using Obvobex.Vizio.Runtime;
using UnityEngine;

namespace Unify
{
    [VisualLogicBlockDescription("This C# code snippet generates an MD5 hash for an input string. The formatting will match the output of PHP's md5() function.\n ---------------- \n Converted To LB By Jordan Reyes", Url = "http://www.unifycommunity.com/Unify/index.php?title=MD5")]
    [VisualLogicBlock("MD5", "Unify/Convertor", ParentName = "String")]
    public class MD5 : LogicBlock 
	{
		[Parameter(VariableType.Input, typeof(string), Name="Value")]
		public Variable value;

		[Parameter(VariableType.Output, typeof(string), Name="Result")]
		public Variable result;

        [EntryTrigger("MD5"),]
        public void Culc()
        {
            string myString = (string)value.Value;
            System.Text.UTF8Encoding enc = new UTF8Encoding();
            byte[] data = enc.GetBytes(myString);
            System.Security.Cryptography.MD5CryptoServiceProvider md5 =
                new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] hash = md5.ComputeHash(data);
            md5.Clear();

            String hex = "";
            for (int i = 0; i < hash.Length; i++)
            {
                // Base-16 conversion gives one or two digits per byte, so padding keeps each byte
                // at two characters; byte 10 becomes "a", then "0a", and the 16-byte digest gives
                // 32 characters.
                hex += System.Convert.ToString(hash[i], 16).PadLeft(2, '0');
            }   // for
            this.result.Value = hex.PadLeft(32, '0');

            ActivateTrigger();
        }
		
		public override void OnInitializeDefaultData()
		{
			RegisterOutputTrigger("Done");
		}
    }  // class
}
