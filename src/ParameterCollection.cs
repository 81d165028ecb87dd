/*
 * Keeps an ordered list of name/value pairs, looks values up by name and can copy them onto
 * another object's public properties or fields by reflection. Items live in an ArrayList exposed
 * through IList. The name-based members cast every item to the nested Parameter type, so adding
 * any other object through Add, Insert or the int indexer makes those members throw
 * InvalidCastException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Veldazo
{
    #region Class: ParameterCollection (IEnumerable)

    /// <summary>
    /// Summary description for ParameterCollection.
    /// </summary>
    public class ParameterCollection : IList
    {
        private ArrayList parameters;

        public ParameterCollection()
            : base()
        {
            parameters = new ArrayList();
        }

        /// <summary>
        /// Exact, case-sensitive name match that returns the first hit. A missing name and a stored
        /// null value both return null.
        /// </summary>
        public object GetValue(string name)
        {
            foreach (Parameter parameter in this.parameters)
            {
                if (parameter.Name == name)
                {
                    return parameter.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// There is no duplicate check: a second parameter with the same name is stored, but every
        /// lookup stops at the first one.
        /// </summary>
        public void AddParameter(string name, object value)
        {
            Parameter parameter = new Parameter(name, value);
            this.parameters.Add(parameter);
        }

        public void TransferParametersToAnObject(object reportOrFormEtcObject)
        {
            Type objectType = reportOrFormEtcObject.GetType();

            foreach (Parameter parameter in this.parameters)
            {
                // A public property with the parameter's exact name is set first. Public fields of
                // that name are tried only when no such property exists, and a name matching
                // neither is skipped. SetValue throws if the value's type does not fit the member.
                System.Reflection.PropertyInfo pi = objectType.GetProperty(parameter.Name);
                if (pi != null)
                {
                    pi.SetValue(reportOrFormEtcObject, parameter.Value, null);
                }

                if (pi == null)
                {
                    // GetMember can also return methods, events or nested types, but only Field
                    // members are assigned.
                    System.Reflection.MemberInfo[] memberArray = objectType.GetMember(parameter.Name);
                    if (memberArray != null)
                    {
                        foreach (System.Reflection.MemberInfo mi in memberArray)
                        {
                            if (mi.MemberType == System.Reflection.MemberTypes.Field)
                            {
                                System.Reflection.FieldInfo fi = mi as System.Reflection.FieldInfo;
                                fi.SetValue(reportOrFormEtcObject, parameter.Value);
                            }
                        }
                    }
                }
            }
        }

        #region IList Members

        public int Add(object value)
        {
            return parameters.Add(value);
        }

        public void Clear()
        {
            parameters.Clear();
        }

        public bool Contains(object value)
        {
            return parameters.Contains(value);
        }

        public int IndexOf(object value)
        {
            return parameters.IndexOf(value);
        }

        public void Insert(int index, object value)
        {
            parameters.Insert(index, value);
        }

        public bool IsFixedSize
        {
            get
            {
                return parameters.IsFixedSize;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return parameters.IsReadOnly;
            }
        }

        public void Remove(object value)
        {
            parameters.Remove(value);
        }

        public void RemoveAt(int index)
        {
            parameters.RemoveAt(index);
        }

        /// <summary>
        /// The int indexer reads and writes raw items, so a value set here replaces the whole
        /// Parameter, not just its Value.
        /// </summary>
        public object this[int index]
        {
            get
            {
                return parameters[index];
            }
            set
            {
                parameters[index] = value;
            }
        }

        /// <summary>
        /// Unlike GetValue, this lookup trims and ignores case, so " Rate " finds "rate". Entries
        /// with a null or empty name are skipped, key must not be null, and a missing key throws
        /// KeyNotFoundException instead of returning null.
        /// </summary>
        public object this[string key]
        {
            get
            {
                Parameter p = null;
                foreach (Parameter parameter in this.parameters)
                {
                    if (!string.IsNullOrEmpty(parameter.Name))
                    {
                        if (parameter.Name.Trim().ToUpper() == key.Trim().ToUpper())
                        {
                            p = parameter;
                            break;
                        }
                    }
                }

                if (p == null)
                {
                    throw new KeyNotFoundException("Key not found");
                }
                return p.Value;
            }
            // The setter only changes the value of an existing parameter and never adds one, so
            // AddParameter must come first or the key is not found.
            set
            {
                Parameter p = null;
                foreach (Parameter parameter in this.parameters)
                {
                    if (!string.IsNullOrEmpty(parameter.Name))
                    {
                        if (parameter.Name.Trim().ToUpper() == key.Trim().ToUpper())
                        {
                            p = parameter;
                            break;
                        }
                    }
                }

                if (p == null)
                {
                    throw new KeyNotFoundException("Key not found");
                }
                p.Value = value;
            }
        }

        #endregion

        #region ICollection Members

        public void CopyTo(Array array, int index)
        {
            parameters.CopyTo(array, index);
        }

        public int Count
        {
            get
            {
                return parameters.Count;
            }
        }

        public bool IsSynchronized
        {
            get
            {
                return parameters.IsSynchronized;
            }
        }

        public object SyncRoot
        {
            get
            {
                return parameters.SyncRoot;
            }
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Enumeration yields the Parameter objects themselves, typed as object because outside
        /// code cannot name Parameter.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return parameters.GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Parameter is private to the collection, so outside code can create entries only through
        /// AddParameter.
        /// </summary>
        class Parameter
        {
            private string name;
            private object objValue;

            public Parameter(string namePassed, object valuePassed)
            {
                this.Name = namePassed;
                this.Value = valuePassed;
            }

            public string Name
            {
                get
                {
                    return this.name;
                }

                set
                {
                    this.name = value;
                }
            }

            public object Value
            {
                get
                {
                    return this.objValue;
                }

                set
                {
                    this.objValue = value;
                }
            }
        }
    }

    #endregion
}
