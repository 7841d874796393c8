/*
 * Modes for updating from a spreadsheet, with None stored as 0.
 */
using UnityEngine;

namespace I2.Loc
{
	public enum eSpreadsheetUpdateMode { None=0, Replace=1, Merge=2, AddNewTerms=3 }
}
