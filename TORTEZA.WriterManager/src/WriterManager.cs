/*
 * Loads an assembly from a file path at run time, finds a concrete factory class by its simple
 * name, creates it with its parameterless constructor and calls its CreateInstance method with the
 * caller's arguments. GetWriter drives the search, CheckBaseType walks the class's inheritance
 * chain, and Process builds the argument types, picks the method and invokes it. FindMethod picks
 * the overload when some arguments are null. Exceptions from loading, lookup and invocation are
 * caught and logged through the shared log4net logger, and GetWriter then returns null.
 */
using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace TORTEZA.WriterManager
{
    public class WriterManager
    {
        public log4net.ILog m_objLogFile;

        public WriterManager()
        {
            m_objLogFile = log4net.LogManager.GetLogger("WriterManager");
            m_objLogFile.Info("WriterManager() -> ");
            log4net.Config.XmlConfigurator.Configure();
        }

        /// <summary>
        /// Recurses up the class chain: for A : B and B : IWriterFactory, the call on A sees base
        /// B, recurses on B, sees IWriterFactory and returns true. Only BaseType links are
        /// followed, so implemented interfaces never count, and null or a chain ending at Object
        /// gives false.
        /// </summary>
        private bool CheckBaseType(Type p_type)
        {
            if (p_type != null)
            {
                if (p_type.BaseType != null)
                {
                    // Stop once the base type is System.Object
                    if (string.Compare(p_type.BaseType.Name.ToLower(), "object") != 0)
                    {
                        // Matching is by simple, case-sensitive name, so a type with either name
                        // in any namespace qualifies.
                        if (string.Compare(p_type.BaseType.Name, "IWriterFactory") == 0
                            || string.Compare(p_type.BaseType.Name, "IMailboxWriterFactory") == 0
                            )
                        {
                            return true;
                        }
                        return CheckBaseType(p_type.BaseType);
                    }
                    return false;
                }
            }
            return false;
        }

        public object GetWriter(string p_strDLLFullPath, string FactoryClassName, object[] p_objParams)
        {
            m_objLogFile.Info("ReaderManager -> GetReader()");
            // A missing file ends the search before any assembly load is tried.
            if (!File.Exists(p_strDLLFullPath))
            {
                m_objLogFile.Info("WriterManager() -> File does not Exists.");
                return null;
            }
            Assembly _CurrAssembly = null;
            try
            {
                _CurrAssembly = Assembly.LoadFile(p_strDLLFullPath);
            }
            catch (Exception ee)
            {
                m_objLogFile.Error(ee.Message + "\n" + ee.StackTrace);
            }

            Type[] _Types = null;
            // If LoadFile failed, _CurrAssembly is null, so GetTypes throws here and the catch
            // leaves _Types null, which the next check turns into a null result.
            try
            {
                _Types = _CurrAssembly.GetTypes();
            }
            catch (Exception ex)
            {
                if (ex is ReflectionTypeLoadException)
                {
                    ReflectionTypeLoadException _ex = (ex as ReflectionTypeLoadException);
                    Exception[] _exceptions = _ex.LoaderExceptions;
                }
            }

            if (_Types == null)
            {
                return null;
            }

            // The first type passing every check is returned; a type whose name matches but fails
            // a check is skipped and scanning goes on.
            foreach (Type _ClassType in _Types)
            {
                try
                {
                    if (_ClassType.Name.Equals(FactoryClassName))
                    {
                        if (!_ClassType.IsInterface && _ClassType.IsClass)
                        {
                            if (true == CheckBaseType(_ClassType))
                            {
                                // Besides the ancestry check, the direct base class must itself be
                                // abstract.
                                if (_ClassType.BaseType != null && true == (_ClassType.BaseType).IsAbstract)
                                {
                                    return Process(_ClassType, _ClassType.Name, "CreateInstance", p_objParams);
                                }
                            }
                        }
                    }
                }
                catch (Exception e1)
                {
                    m_objLogFile.Error(e1.Message);
                }
            }
            return null;
        }

        /// <summary>
        /// Used when some argument is null, because GetMethod cannot take a null entry in its type
        /// array. A null argument fits any reference or Nullable parameter, while a non-null one
        /// must be assignable: ("x", null) fits (string, object) but not (string, int). The first
        /// public match wins, or null if none.
        /// </summary>
        private static MethodInfo FindMethod(Type p_type, string methodName, Type[] argumentTypes)
        {
            foreach (MethodInfo candidate in p_type.GetMethods())
            {
                if (candidate.Name != methodName) continue;
                ParameterInfo[] pars = candidate.GetParameters();
                if (pars.Length != argumentTypes.Length) continue;
                bool match = true;
                for (int i = 0; i < pars.Length && match; i++)
                {
                    Type pt = pars[i].ParameterType;
                    if (argumentTypes[i] == null)
                        match = !pt.IsValueType || Nullable.GetUnderlyingType(pt) != null;
                    else
                        match = pt.IsAssignableFrom(argumentTypes[i]);
                }
                if (match) return candidate;
            }
            return null;
        }

        private object Process(Type p_type, string className, string methodName, object[] parameterForTheMethod)
        {
            m_objLogFile.Info("WriterManager -> Process()");
            object objReturnValue = null;
            MethodInfo info = null;
            ConstructorInfo constructorInfoObj = null;
            object objCurrClassObj = null;
            Type classType = p_type;
            Type[] argumentTypes;
            int count = 0;

            try
            {
                // GetUpperBound(0) + 1 is the array length, so three arguments give three slots. A
                // null argument leaves its slot null.
                argumentTypes = new Type[parameterForTheMethod.GetUpperBound(0) + 1];
                foreach (Object arg in parameterForTheMethod)
                {
                    if (arg != null)
                        argumentTypes[count] = arg.GetType();
                    count++;
                }
                // A negative index means every type is known, so exact lookup by GetMethod is
                // enough.
                if (Array.IndexOf(argumentTypes, null) < 0)
                    info = classType.GetMethod(methodName, argumentTypes);
                else
                    info = FindMethod(classType, methodName, argumentTypes);
                // Needs a public parameterless constructor. If it or the method is missing, the
                // null result makes Invoke throw, which is logged, and null is returned.
                constructorInfoObj = classType.GetConstructor(System.Type.EmptyTypes);
                objCurrClassObj = constructorInfoObj.Invoke(null);

                objReturnValue = info.Invoke(objCurrClassObj, parameterForTheMethod);
            }
            catch (Exception e1)
            {
                m_objLogFile.Error(e1.Message + "\n" + e1.StackTrace);
            }
            finally
            {
                // Clearing the locals leaves objReturnValue untouched, so the invocation result is
                // still returned.
                info = null;
                constructorInfoObj = null;
                objCurrClassObj = null;
                classType = null;
                argumentTypes = null;
            }

            return objReturnValue;
        }
    }
}
