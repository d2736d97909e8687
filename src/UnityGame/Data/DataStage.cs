using System.Collections.Generic;
using UnityEngine;

namespace UnityGame.Data {
	/// <summary>
	/// The stages in play order; each entry's prefab is named Stage{StageNo}.
	/// </summary>
	public class DataStage {

		public List<Stage> Order = new List<Stage>();

		public class Stage {
			public int StageNo;
			public GameObject Prefab;
		}
	}
}
