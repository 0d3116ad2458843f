namespace MaxTo
{
	/// <summary>
	/// The direction of a keyboard move: a unit step, or the zero vector for maximize to monitor.
	/// </summary>
	public struct MovementVector
	{
		public int X, Y;

		/// <summary>
		/// From a hotkey id: MoveLeftMain and MoveLeftAlternate give (-1, 0), and so on for Right,
		/// Up and Down; MaximizeToScreen and any other id give (0, 0).
		/// </summary>
		public static MovementVector FromString(string id)
		{
			if (id.StartsWith("MoveLeft")) return new MovementVector { X = -1 };
			if (id.StartsWith("MoveRight")) return new MovementVector { X = 1 };
			if (id.StartsWith("MoveUp")) return new MovementVector { Y = -1 };
			if (id.StartsWith("MoveDown")) return new MovementVector { Y = 1 };
			return new MovementVector();
		}
	}
}
