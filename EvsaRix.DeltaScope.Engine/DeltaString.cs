namespace EvsaRix.DeltaScope.Engine
{
	public class DeltaString
	{
		public readonly string Value;

		/// <summary>
		/// Holds the hash code of the Value field.
		/// </summary>
		public readonly int HashCode;

		public DeltaString(string value)
		{
			Value = value;
			// Throws on a null value; string hash codes may differ between processes.
			HashCode = value.GetHashCode();
		}

		public DeltaString(string value, int hashCode)
		{
			Value = value;
			HashCode = hashCode;
		}
	}
}
