/*
 * Uses reflection to read and write the ProjectView properties marked with
 * TaskContextOrderAttribute, ordered by the attribute's Order. The caption/value pairs and the
 * property list come back in the same order. This lets ResetSetTaskStateNamesIfNeeds copy the
 * form's state names onto the properties by index.
 */
using ProjectTaskTree.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ProjectTaskTree.Extensions
{
	public static class ProjectViewExtensions
	{
		/// <summary>
		/// Получить упорядоченные заголовки и текст столбца
		/// </summary>
		public static IEnumerable<Tuple<string, string>> GetCaptionAndStateNames(this ProjectView pv)
		{
			// Properties without the attribute are skipped, and the first attribute found gives
			// Order and Caption. The value is cast to string, so marked properties must hold
			// strings.
			return
				from prop in pv.GetType().GetProperties().Select(prop => new { prop, attrs = prop.GetCustomAttributes(typeof(TaskContextOrderAttribute), true) })
				where prop.attrs.Length > 0
				orderby ((TaskContextOrderAttribute)prop.attrs.First()).Order
				select new Tuple<string, string>(
					((TaskContextOrderAttribute)prop.attrs.First()).Caption,
					(string)prop.prop.GetValue(pv)
				);
		}

		/// <summary>
		/// Получить упорядоченные свойства
		/// </summary>
		public static IEnumerable<PropertyInfo> GetStateNameProps(this ProjectView pv)
		{
			return
				from prop in pv.GetType().GetProperties().Select(prop => new { prop, attrs = prop.GetCustomAttributes(typeof(TaskContextOrderAttribute), true) })
				where prop.attrs.Length > 0
				orderby ((TaskContextOrderAttribute)prop.attrs.First()).Order
				select prop.prop;
		}

		public static bool ResetSetTaskStateNamesIfNeeds(this ProjectView pv, frmProjectCard frm)
		{
			//Обновляем модель, если состояния изменились
			if (frm.NeedSaveTaskStateNames)
			{
				// Property i gets TaskStateNames[i], so the form's array must follow the same
				// Order. An array shorter than the property list throws IndexOutOfRangeException.
				PropertyInfo[] properties = GetStateNameProps(pv).ToArray();
				string[] taskStateNames = frm.TaskStateNames;

				for (int i = 0; i < properties.Length; i++)
				{
					properties[i].SetValue(pv, taskStateNames[i]);
				}
				// true tells the caller the model was changed and may need saving.
				return true;
			}
			return false;
		}
	}
}
