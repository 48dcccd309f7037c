/*
 * Checks a registration key and keeps the result in one shared instance: 1 or 2 for a key that
 * passes, depending on its prefix, and 0 otherwise. GetInstance builds that instance from the
 * first key it is given and returns it on every later call, ignoring later keys.
 */
namespace ZentaRix.SmartCodeDeveloper
{
	public class CSingleton : System.IDisposable
	{
		private static CSingleton m_instance;

		private int m_registered;

		public static CSingleton GetInstance(string value)
		{
			if (m_instance == null)
			{
				m_instance = new CSingleton(value);
			}

			return m_instance;
		}

		public int IsRegistered()
		{
			return m_registered;
		}

		private CSingleton(string value)
		{
			if (value != null && (!value.Equals("")))
			{
				// The key needs at least 19 characters, with fields at 0–3, 5–8, 10–13 and 15–18;
				// a shorter key makes Substring throw, and non-digit numeric fields make int.Parse
				// throw.
				if (value.Substring(0, 4).Equals("QWRT"))
				{
					if (value.Substring(5, 4).Equals("TR11") || value.Substring(5, 4).Equals("TR1S") || value.Substring(5, 4).Equals("TR1U") ||
						value.Substring(5, 4).Equals("TR1P"))
					{
						int ncode = int.Parse(value.Substring(10, 4));
						int nbn = int.Parse(value.Substring(15, 4));
						// x - x / 17 * 17 is the remainder of integer division: for 40 it is 40 -
						// 34 = 6, so that key stays at 0.
						if ((ncode - ncode / 17 * 17) == 0 && (nbn - nbn / 23 * 23) == 0)
						{
							m_registered = 1;
						}
						else
						{
							m_registered = 0;
						}
					}
					else
					{
						m_registered = 0;
					}
				}
				else if (value.Substring(0, 4).Equals("QWLB"))
				{
					if (value.Substring(5, 4).Equals("TR11") || value.Substring(5, 4).Equals("TR1S") || value.Substring(5, 4).Equals("TR1U") ||
						value.Substring(5, 4).Equals("TR1P"))
					{
						int ncode = int.Parse(value.Substring(10, 4));
						int nbn = int.Parse(value.Substring(15, 4));
						if ((ncode - ncode / 17 * 17) == 0 && (nbn - nbn / 23 * 23) == 0)
						{
							m_registered = 2;
						}
						else
						{
							m_registered = 0;
						}
					}
					else
					{
						m_registered = 0;
					}
				}
				else
				{
					m_registered = 0;
				}
			}
			else
			{
				m_registered = 0;
			}
		}

		private void ReleaseResources()
		{
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseResources();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
