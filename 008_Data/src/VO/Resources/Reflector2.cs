/*
 * Reads and writes fields and properties by name, including dotted member paths, and also calls
 * methods and creates instances through reflection. Each public static method resolves a name
 * through Details: find_members_ walks from the runtime type up its base types, find_member_
 * accepts only a single match, and get_ and set_ dispatch on field versus property. The path
 * methods repeat that lookup once per segment, falling back to dictionary keys when reading and to
 * TypeDescriptor properties when writing. An instance of the struct wraps one object and gives
 * name-indexed access to its fields and properties.
 */
using System;
using System.Reflection;
using System.Collections;

namespace Data.VO.Resources {
	public struct Reflector2 {
		public static object GetExpression(object data, string expression)   {
			return GetExpression(data, expression, k_all_access);
		}

		/// <summary>
		/// Commas count as dots, so "a,b.c" and "a.b.c" both become the segments a, b and c, and
		/// each segment is read from the previous segment's value. The result is the last value
		/// reached, or null as soon as any segment gives null.
		/// </summary>
		public static object GetExpression(object data, string expression, BindingFlags binding_flags) {
			string[] props = expression.Replace(',', '.').Trim().Split('.');

			object ret_value = data; object prop_value = null;

			// The step expression assigns prop_value to ret_value before the null check runs, so a null
			// result for any segment ends the loop at once.
			for (int i=0; i<props.Length && ret_value != null; ret_value = prop_value, i++) {
				string prop_name = props[i];

				prop_value = GetData(ret_value, binding_flags, prop_name);

				// A dictionary is only consulted by key when no field or property of that name
				// resolves, so a dictionary type's own members win over its keys.
				if (prop_value == null && ret_value is IDictionary) {
					prop_value = (ret_value as IDictionary)[prop_name];
				}
			}

			return ret_value;
		}

		public static object   GetProperty(object obj, string name)							{ return Details.get_(obj, Details.find_property_(obj, name, k_all_access));		}
		public static object   GetProperty(object obj, BindingFlags binding_flags, string name)								{ return Details.get_(obj, Details.find_property_(obj, name, binding_flags)); }

		public static object   GetField(object obj, string name)												{ return Details.get_(obj, Details.find_field_(obj, name, k_all_access));		}
		public static object   GetField(object obj, BindingFlags binding_flags, string name)													{ return Details.get_(obj, Details.find_field_(obj, name, binding_flags)); }

		public static object   GetData(object obj, string name)												{ return Details.get_(obj, Details.find_member_(obj, name, k_all_data, k_all_access));	}
		public static object   GetData(object obj, BindingFlags binding_flags, string name)													{ return Details.get_(obj, Details.find_member_(obj, name, k_all_data, binding_flags)); }
		/// <summary>
		/// The target is null, so only static members give a value; an instance member makes get_
		/// catch the failure and return null.
		/// </summary>
		public static object   GetStaticData(Type t, string name)													{ return Details.get_(null, Details.find_member_(t, name, k_all_data, k_all_access)); }

		public static void SetExpression(object data, object value, string expression)   {
			SetExpression(data, value, expression, k_all_access);
		}

		/// <summary>
		/// On iteration i, the member found for segment i-1 is first read to step down one level,
		/// and then segment i is looked up on that object. For "a.b": pass 0 finds a on data, pass
		/// 1 reads a and finds b on it, and after the loop b is written on the a object.
		/// </summary>
		public static void SetExpression(object data, object value, string expression, BindingFlags binding_flags) {
			string[] props = expression.Replace(',', '.').Trim().Split('.');

			object ret_value = data; MemberInfo mi = null; System.ComponentModel.PropertyDescriptor pd = null;

			for (int i=0; i<props.Length && ret_value != null; i++) {
				if (mi != null) {
					ret_value = Details.get_(ret_value, mi);
				} else if (pd != null) {
					ret_value = pd.GetValue(ret_value);
				}
				// A null intermediate object stops the walk, and the final check below then skips
				// the write, so nothing is assigned.
				if (ret_value == null) break;
				string prop_name = props[i];
				mi = Details.find_member_(ret_value, prop_name, k_all_data, binding_flags);
				
				if (mi == null) {
					// The TypeDescriptor fallback ignores case, reaches properties that reflection
					// does not find by name, and any failure is swallowed.
					try { pd = System.ComponentModel.TypeDescriptor.GetProperties(ret_value).Find(prop_name, true);	}catch{}
				}
			}

			if (mi != null && ret_value != null) {
				Details.set_(ret_value, mi, value) ;
			} else if (pd != null && ret_value != null) {
				pd.SetValue(ret_value, value);
			}
		}

		/// <summary>
		/// A missing or ambiguous name leaves a null PropertyInfo here, so these setters throw
		/// NullReferenceException instead of doing nothing.
		/// </summary>
		public static void SetProperty(object obj, string name, object value)							{ Details.find_property_(obj, name, k_all_access).SetValue(obj, value, null);		}
		public static void SetProperty(object obj, BindingFlags binding_flags, string name, object value)								{ Details.find_property_(obj, name, binding_flags).SetValue(obj, value, null); }

		public static void SetField(object obj, string name, object value)												{ Details.set_(obj, Details.find_field_(obj, name, k_all_access), value);		}
		public static void SetField(object obj, BindingFlags binding_flags, string name, object value)													{ Details.set_(obj, Details.find_field_(obj, name, binding_flags), value); }

		public static void SetData(object obj, string name, object value)												{ Details.set_(obj, Details.find_member_(obj, name, k_all_data, k_all_access), value);	}
		public static void SetData(object obj, BindingFlags binding_flags, string name, object value)													{ Details.set_(obj, Details.find_member_(obj, name, k_all_data, binding_flags), value); }
		public static void SetStaticData(Type t, string name, object value)													{ Details.set_(null, Details.find_member_(t, name, k_all_data, k_all_access), value); }



		/// <summary>
		/// Overloaded methods give more than one match, so find_member_ returns null and Invoke
		/// fails; CallMethodWithSignature handles overloads.
		/// </summary>
		public static object   CallMethod(object obj, string name, params object[] argv)                      { return (Details.find_member_(obj, name, MemberTypes.Method, k_all_access) as MethodInfo).Invoke(obj, argv);	}
		public static object   CallMethod(object obj, BindingFlags binding_flags, string name, params object[] argv)																{ return (Details.find_member_(obj, name, MemberTypes.Method, binding_flags) as MethodInfo).Invoke(obj, argv); }
		public static object   CallStaticMethod(Type t, string name, params object[] argv)                      {
			try { return (Details.find_member_(t, name, MemberTypes.Method, k_all_access) as MethodInfo).Invoke(null, argv); }			
			catch (Exception e) { throw e; }	
		}
		/// <summary>
		/// Parameter types must equal the signature exactly: a parameter declared as object does
		/// not match typeof(string).
		/// </summary>
		public static object   CallMethodWithSignature(object obj, string name, Type[] signature, params object[] argv) { return Details.find_member_(obj, name, signature, MemberTypes.Method, k_all_access).Invoke(obj, argv);	}

		public static object CreateObject(string assembly_name, string type_name, params object[] args)                   { return CreateObject(Assembly.Load(assembly_name), type_name, args); }
		/// <summary>
		/// The default flags include NonPublic, so non-public constructors can be chosen to match
		/// args.
		/// </summary>
		public static object CreateObject(Assembly assembly, string type_name, params object[] args)                      {return CreateObject(assembly, type_name, k_all_nonstatic_access, args);}
		public static object CreateObject(Assembly assembly, string type_name, BindingFlags bf, params object[] args)     { 
			try { return Activator.CreateInstance(assembly.GetType(type_name), bf, null, args, null);	}
			catch (Exception e) { throw e; }
		}
		public static bool IsEqualByProperties(object obj1, object obj2, string[] property_names) {

			// Types are compared exactly, so a derived instance never equals a base instance.
			if (obj1.GetType() != obj2.GetType()) { return false; }
			foreach (string name in property_names) {
				// A name that resolves on neither object gives null for both, which Equals treats
				// as equal, so unknown names do not cause a mismatch.
				if (!Equals(GetProperty(obj1, name), GetProperty(obj2, name))) {
					return false;
				}
			}
			return true;
		}
		public Reflector2(object obj) { obj_ = obj; }
		/// <summary>
		/// True only when exactly one field or property with this name is found.
		/// </summary>
		public bool Has(string name)  { return Details.find_member_(obj_, name, MemberTypes.Field|MemberTypes.Property, k_all_access) != null; }
		public object this[string name]
		{
			get { return Details.get_(obj_, Details.find_member_(obj_, name, MemberTypes.Field|MemberTypes.Property, k_all_access));         }
			// An unknown name gives a null MemberInfo, which set_ dereferences, so writing a
			// missing member throws while reading one gives null.
			set { Details.set_(obj_, Details.find_member_(obj_, name, MemberTypes.Field|MemberTypes.Property, k_all_access), value);		  }
		}
		/// <summary>
		/// Static is included, so the instance helpers also find static members, and get_ and set_
		/// then ignore the object passed.
		/// </summary>
		public static readonly BindingFlags k_all_access = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		public static readonly BindingFlags k_all_nonstatic_access = BindingFlags.Instance  | BindingFlags.Public | BindingFlags.NonPublic;
		public static readonly MemberTypes k_all_data = MemberTypes.Field | MemberTypes.Property;
		
		/// <summary>
		/// A default-constructed struct leaves this null, and Has or the indexer then fail on
		/// GetType.
		/// </summary>
		object obj_;
		#region Details

		private class Details {
			public static MethodInfo find_member_(object obj, string member_name, Type[] signature, MemberTypes mt, BindingFlags bf) {
				foreach (MemberInfo mi in find_members_(obj, member_name, mt, bf)) {
					if (mi is MethodInfo && compare_signature(signature, (mi as MethodInfo).GetParameters())) return mi as MethodInfo;
				}
				return null;
			}
			static bool compare_signature(Type[] signature, ParameterInfo[] pi) {
				if (signature == null && pi == null) return true;
				if (signature == null || pi == null) return false;
				// An empty signature matches a parameterless method.
				if (signature.Length != pi.Length) return false;
				for (int i=0;i<signature.Length;i++) {
					if (signature[i] != pi[i].ParameterType) return false;
				}
				return true;
			}

			public static MemberInfo find_member_(object obj, string member_name, MemberTypes  mt, BindingFlags bf) {
				MemberInfo[] members = find_members_(obj, member_name, mt, bf);
				// Zero matches or several matches (for example overloads) both give null, so
				// callers cannot tell a missing name from an ambiguous one.
				if (null == members || 1 != members.Length) return null;
				return members[0];
			}
			public static MemberInfo find_member_(Type t, string member_name, MemberTypes mt, BindingFlags bf) {
				MemberInfo[] members = find_members_(t, member_name, mt, bf);
				if (null == members || 1 != members.Length) return null;
				return members[0];
			}

			static MemberInfo[] find_members_(object obj, string member_name, MemberTypes  mt, BindingFlags bf) { return find_members_(obj.GetType(), member_name, mt, bf); }
			
			static MemberInfo[] find_members_(Type ti, string member_name, MemberTypes  mt, BindingFlags bf) {
				MemberInfo[] members = null;
				// GetMember on a derived type does not return private members declared on a base
				// type, so the walk climbs until some type gives at least one match. If no type
				// matches, the empty array from the last type is returned.
				do { members = ti.GetMember(member_name, mt, bf);  if (null != members && members.Length > 0) break; ti = ti.BaseType; } while (null != ti);
				return members;
			}
		
			public static PropertyInfo find_property_(object obj, string member_name, BindingFlags bf) { return find_member_(obj, member_name, MemberTypes.Property, bf) as PropertyInfo; }
			public static FieldInfo    find_field_   (object obj, string member_name, BindingFlags bf) { return find_member_(obj, member_name, MemberTypes.Field   , bf) as FieldInfo;	}
			public static void         set_  (object obj, MemberInfo mi, object value) {
				switch(mi.MemberType) {
					case MemberTypes.Field    : (mi as FieldInfo).SetValue(obj, value); break;
					// A read-only property is skipped without error, so the write is silently
					// lost.
					case MemberTypes.Property : if ((mi as PropertyInfo).CanWrite) (mi as PropertyInfo).SetValue(obj, value, null); break;
				}
			}
			/// <summary>
			/// Gives the declared type of a field or property, and null for other member kinds or a
			/// null member.
			/// </summary>
			public static Type get_type(MemberInfo mi) {
				if (mi == null) return null;
				switch(mi.MemberType) {
					case MemberTypes.Field    : return (mi as FieldInfo).FieldType;
					case MemberTypes.Property : return (mi as PropertyInfo).PropertyType;					
				}
				return null;
			}
			public static object get_(object obj, MemberInfo mi) {
			try{
				if (mi == null) return null;
				switch(mi.MemberType) {
					case MemberTypes.Field    : return (mi as FieldInfo).GetValue(obj);
					case MemberTypes.Property : return (mi as PropertyInfo).GetValue(obj, null);
				}
				}catch (Exception) { return null; }
				return null;
			}
		}

		#endregion
	}
}
