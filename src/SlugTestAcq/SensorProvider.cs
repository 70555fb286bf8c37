using DRARENEX;
using System.Collections.Generic;

namespace SlugTestAcq
{
	/// <summary>
	/// Lists the sensors a LogValueSource may subscribe; the caller hands it in.
	/// </summary>
	public abstract class SensorProvider
	{
		public abstract IEnumerable<IDataRowsConnector> GetSensors();
	}
}
