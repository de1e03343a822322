/*
 * Wraps a score array that _GameSaveLoad serializes to and from XML.
 */
using UnityEngine;

public class UserData {	 
	public struct DemoData{
        
		
        public int[] EQMStoreData;
	};
	public DemoData _iUser;
}
