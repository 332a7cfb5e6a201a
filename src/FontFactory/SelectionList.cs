/*
 * Keeps a list of selected stroke indices tied to one character index. Every read compares that
 * index with the editor's current character, so a selection made on another character reads as
 * empty, and adding while on a new character first discards the old selection.
 */
using System.Collections.Generic ;

namespace FontFactory
{
	internal class SelectionList
	{
		private List<int> strokeIndices;

		public List<int> StrokeIndices 
		{ 
			// Returns the stored list itself, not a copy, when the character matches.
			get
			{
				int currentIndex = MainProgram.myFontFactory.CharacterIndex;
				if ( CharIndex == currentIndex ) 
					return strokeIndices ;
				else 
					return new List<int>(0);
			}
		} // Accessor function

		public int CharIndex = -1 ;
 
// Record keeping

		public int Count 
		{ 
			get
			{
				int currentIndex = MainProgram.myFontFactory.CharacterIndex;
				if ( CharIndex == currentIndex )
					return strokeIndices.Count;
				else
					return 0 ;
			}  
		}

		public SelectionList()
		{
			strokeIndices = new List<int>(20);  // 20 is probably enough ...
			CharIndex = -1 ;
		}

// Add "index" to the "selection list" -- 
		public void Add( int index )
		{
			int currentIndex = MainProgram.myFontFactory.CharacterIndex;
		
			if ( CharIndex == currentIndex ) 
				strokeIndices.Add( index ) ;
			else		// This is a new character
			{
				Clear();                   
				// Must follow Clear, which resets CharIndex to -1.
				CharIndex = currentIndex;
				strokeIndices.Add( index );
			}
		}

// Delete everything
		public void Clear()
		{
			strokeIndices.Clear();
			CharIndex = -1;
		}
	}
}
