// Stands in for Unity's engine (UnityEngine.dll); this is not Unity's code.
// Screen, the phone the stand-in plays, the log, the immediate-mode GUI and the attributes.
using System;

namespace UnityEngine
{
	public sealed class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public enum RuntimePlatform { Android = 11 }

	public sealed class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isEditor { get { return false; } }
		public static void Quit () { Debug.Log("Application.Quit: the application was asked to quit"); }
	}

	public class AndroidJNI
	{
		public static int AttachCurrentThread () { return 0; }
	}

	// One line each on standard output.
	public sealed class Debug
	{
		static string Text (object message) { return message == null ? "Null" : message.ToString(); }

		public static void Log (object message) { Console.Out.WriteLine(Text(message)); }
		public static void LogWarning (object message) { Console.Out.WriteLine("Warning: " + Text(message)); }
		public static void LogError (object message) { Console.Out.WriteLine("Error: " + Text(message)); }
	}

	public class GUI
	{
		public static void Label (Rect position, string text, GUIStyle style) { }

		// True in the frame the mouse button is released inside the rect (GUI y runs down from the top).
		public static bool Button (Rect position, string text)
		{
			return Input.GetMouseButtonUp(0) && position.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		}
	}

	public sealed class GUIStyle
	{
		public TextAnchor alignment { get; set; }
		public GUIStyleState normal { get; set; } = new GUIStyleState();
		public bool wordWrap { get; set; }
	}

	public sealed class GUIStyleState
	{
		public Color textColor { get; set; }
	}

	public enum TextAnchor { MiddleCenter = 4 }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName) { }
	}

	// AddComponent adds the required component first when the object has none.
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal Type type;

		public RequireComponent (Type requiredComponent) { type = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}
}
