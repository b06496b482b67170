// Stands in for the Unity engine, which no registry serves: its value types, with only the members
// that the scripts and the example call.
namespace UnityEngine
{
	public record struct Vector2(float x, float y)
	{
		public static Vector2 zero => new Vector2(0, 0);
	}
	
	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}
	
	public record struct Vector4(float x, float y, float z, float w)
	{
		public static Vector4 zero => new Vector4(0, 0, 0, 0);
	}
	
	public record struct Color(float r, float g, float b, float a)
	{
		public static Color blue => new Color(0, 0, 1, 1);
		
		public override string ToString() => $"RGBA({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
	}
	
	public record struct Rect(float x, float y, float width, float height)
	{
		public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}
	
	public struct LayerMask
	{
	}
	
	public enum KeyCode
	{
		A,
		D,
		Space,
		Escape,
		Mouse0
	}
}
