/*
 * Loads a storage reader at runtime from a DLL path. GetStorageReader loads the assembly and scans
 * its types for a class whose simple name matches the requested factory name, that has an ancestor
 * named IStorageFactory, and whose direct base is abstract. Process then builds that class and
 * calls its CreateInstance method with the supplied parameters. Load and construction failures are
 * logged and give null instead of an exception.
 */
using System;
using System.Reflection;
using TORTEZA.FileSystemItems;
using log4net;
using TORTEZA.Storage;

namespace TORTEZA.StorageReaderManager
{
	public class StorageReaderManager
	{
        internal static ILog LogFile;

        static StorageReaderManager()
        {
            LogFile = LogManager.GetLogger("StorageManager");
        }

		public StorageReaderManager()
		{
            // Reads log4net settings from the application's config file each time a manager is
            // created.
            log4net.Config.XmlConfigurator.Configure();
        }

		public IStorageReader GetStorageReader(StorageReaderParams p_objStorageParams)
		{

			IStorageReader objStorage = null;
			Assembly objAssembly=null;
			Type[] objTypes;
			try
			{
				objAssembly =  System.Reflection.Assembly.LoadFile(p_objStorageParams.DllPath);
			}
			catch(Exception exp)
			{
                LogFile.Error("path : " + p_objStorageParams.DllPath);
                LogFile.Error (exp.Message);
                LogFile.Error(exp.StackTrace);
            }

			if (objAssembly == null)
				return objStorage;

			objTypes=objAssembly.GetTypes();
			// The loop does not stop at a match, so if several types qualify, the last one found
			// is returned.
			foreach(Type objType in objTypes)
			{
				try
				{
					if(objType.Name.Equals(p_objStorageParams.FactoryClassName))
					{
						if(!objType.IsInterface && objType.IsClass)
						{
							if(CheckBaseType(objType))
							{
								if(objType.BaseType != null)
								{
									if(objType.BaseType.IsAbstract)
									{
										objStorage = (IStorageReader)Process(objType, objType.Name, "CreateInstance",p_objStorageParams.Parameters);
									}
								}

							}

						}
					}
				}
				catch(Exception ex)
				{
                    LogFile.Error(ex.Message);
                    LogFile.Error(ex.StackTrace);
                }
			}				
			return objStorage;
		}

		private bool CheckBaseType(Type p_type)
		{
			if(p_type!=null)
			{
				if(p_type.BaseType!=null)
				{
					// The recursion stops at object, so a type with no IStorageFactory ancestor
					// returns false. Bases are matched by name only: for A : B : IStorageFactory,
					// the check succeeds after two steps.
					if(p_type.BaseType.Name.ToLower().CompareTo("object")==0)
					{
						return false;
					}
					if(p_type.BaseType.Name.CompareTo("IStorageFactory")==0)
					{
						return true;
					}
					return CheckBaseType(p_type.BaseType);
				}
			}
			return false;
		}

		private object Process ( Type p_type,string className , string methodName , object [] parameterForTheMethod )
		{
			object returnValue = null ;
			MethodInfo oMethodInfo = null ;
			ConstructorInfo oConstInfo = null ;
			object newInstance = null;
			Type objInstanceType = p_type ;
			Type[] parameterTypedForTheTargetMethod ;
			int index = 0 ;
			try
			{
				// Argument types come from the runtime values to pick the overload. A null
				// argument leaves its slot null.
				parameterTypedForTheTargetMethod = new Type [ parameterForTheMethod.GetUpperBound(0) + 1] ;
				foreach ( Object parameter in parameterForTheMethod)
				{
					if(parameter !=null)
						parameterTypedForTheTargetMethod [index] = parameter.GetType();
					index++;
				}
				oMethodInfo = objInstanceType.GetMethod(methodName, parameterTypedForTheTargetMethod );
				// Requires a public parameterless constructor. CreateInstance is then invoked as
				// an instance method on that new object.
				oConstInfo = objInstanceType.GetConstructor (Type.EmptyTypes) ;
				newInstance = oConstInfo.Invoke(null);
                returnValue = oMethodInfo.Invoke ( newInstance , parameterForTheMethod );
			}
			catch ( Exception ex )
			{
                LogFile.Error(ex.Message);
                LogFile.Error (ex.StackTrace);
				// Invoke wraps exceptions thrown by the called method, so the inner exception
				// holds the actual error.
				if(ex.InnerException!=null)
                    LogFile.Error ( "Inner Ex : " + ex.InnerException.ToString()) ;
			}
			finally
			{
				oMethodInfo = null ;
				oConstInfo = null;
				newInstance = null ;
				objInstanceType = null;
				parameterTypedForTheTargetMethod = null;
			}

			return returnValue;

		}
	}
}
