/*
 * Shows subtitle text through a GUIText on a single shared instance that is found or created on
 * demand. Subtitle replaces the text and restarts the timer. Update fades the alpha in while the
 * timer is below the given length, then fades it out, at fadeSpeed per second.
 */
namespace Unify {
	using Obvobex.Vizio.Runtime;

	using System.Collections.Generic;

	using UnityEngine;


    public class SubtitlesManager : MonoBehaviour {
        [HideInInspector]
        List<string> subsList = new List<string>();
		
		/// <summary>
		/// Alpha change per second; at 2 a full fade in or out takes 0.5 s.
		/// </summary>
		public float fadeSpeed = 2f;
		[HideInInspector]
		private float alpha;
		[HideInInspector]
		private float fadeTime;
		[HideInInspector]
		private float curFadeTime;
		[HideInInspector]
		private bool show;
		
		private static SubtitlesManager me;
		
		/// <summary>
		/// Lookup order is the cached instance, then any instance in the scene, then an object
		/// named GameManager, which is created if absent and given the component if it lacks it.
		/// </summary>
		public static void Find()
		{
			if (me != null)return;
	        me = FindObjectOfType(typeof(SubtitlesManager)) as SubtitlesManager;
	        if (me == null)
	        {
				GameObject _myGo = null;
				if ((_myGo= GameObject.Find("GameManager")) == null)_myGo = new GameObject("GameManager",typeof(SubtitlesManager));
	            me = _myGo.GetComponent<SubtitlesManager>();
	            if (me == null) me = (SubtitlesManager)_myGo.AddComponent(typeof(SubtitlesManager));
	        }
	        
        }
		
		public static void Subtitle(string text, float time)
		{
			Find();
			me.subsList.Add(text);
			me.guiText.text = text;
			me.show = true;
			// Resetting the timer restarts the fade-in window even if an earlier subtitle is still
			// showing.
			me.curFadeTime = 0;
			me.fadeTime = time;
		}
		
		void Awake(){
			Find();
			if (guiText == null)
			{
				gameObject.AddComponent(typeof(GUIText));
			}
		}
		
		void Update()
		{
			curFadeTime += Time.deltaTime;
			// Alpha is raised or lowered every frame and then clamped to 0..1, so a new subtitle
			// fades in from whatever alpha is currently showing.
			if (curFadeTime < fadeTime && show)alpha += Time.deltaTime*fadeSpeed;else alpha -= Time.deltaTime*fadeSpeed;
			alpha = Mathf.Clamp01(alpha);
			guiText.material.color = new Color(1, 1, 1, alpha);
		}
    }
}
