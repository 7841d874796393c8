/*
 * Small shared types: item effects, a mouse-move callback, vehicle key codes, and localization
 * types for term kinds, auto-translation flags and translation requests.
 */
using UnityEngine;
using System;

public enum ItemEffect {Pulsing, Fade, None}

public delegate void MouseMoved (float xMovement, float yMovement);

public enum PressedKeyCode { SpeedUpPressed=0, SpeedDownPressed, ForwardPressed, BackPressed, LeftPressed, RightPressed, TurnLeftPressed, TurnRightPressed }

namespace I2.Loc
{
	public enum eTermType { Text, Font, Texture, AudioClip, GameObject, Sprite, Material, Object }
	/// <summary>
	/// AutoTranslated_All is 255 with every bit set, so it covers both the Normal (1) and Touch (2)
	/// bits.
	/// </summary>
	public enum TranslationFlag : byte { AutoTranslated_Normal = 1, AutoTranslated_Touch = 2, AutoTranslated_All = 255 }
	
	public struct TranslationRequest
	{
		public string Term;
		public string Text;
		public string LanguageCode;
		public string[] TargetLanguagesCode;
		public string[] Results;
	}


}
