namespace SydeRel
{
	/// <summary>
	/// Plain-class singleton made on first read of Instance. Destroy is a hook for subclasses to
	/// clear their data; the instance itself lives on.
	/// </summary>
	public class SingletonTemplate<T> where T : class, new()
	{
		private static T mInstance;

		public static T Instance
		{
			get
			{
				if (mInstance == null)
				{
					mInstance = new T();
				}
				return mInstance;
			}
		}

		public virtual void Destroy()
		{
		}
	}
}
