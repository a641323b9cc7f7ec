using Autodesk.Revit.DB;
using zalrator.Revit.ExtensibleParameter.Parameters;

using System.Collections.Generic;
using System.Linq;

namespace zalrator.Revit.ExtensibleParameter.Services
{
    /// <summary>
    /// GlobalParameterService
    /// </summary>
    public class GlobalParameterService
    {
        /// <summary>
        /// Select all GlobalParameter in <see cref="Document"/>
        /// </summary>
        /// <param name="document"></param>
        /// <returns><see cref="IList{GlobalParameter}"/></returns>
        public IList<GlobalParameter> Select(Document document)
        {
            // Each id is resolved through GetElement and cast with 'as', so the list has one entry
            // per id the manager reports.
            return GlobalParametersManager.GetAllGlobalParameters(document).Select(id => document.GetElement(id) as GlobalParameter).ToList();
        }

        /// <summary>
        /// Select a <see cref="GlobalParameter"/> by Name
        /// </summary>
        /// <param name="document"></param>
        /// <param name="name">Name</param>
        /// <returns><see cref="GlobalParameter"/></returns>
        public GlobalParameter Select(Document document, string name)
        {
            // Matching ignores case through ToLower on both sides, and the first match wins. A
            // null name throws.
            name = name.ToLower();
            return Select(document).FirstOrDefault(e => e.Name.ToLower().Equals(name));
        }

        /// <summary>
        /// Select a <see cref="GlobalParameter"/> by <see cref="GlobalParameterSetting.Name"/>
        /// </summary>
        /// <param name="document"></param>
        /// <param name="globalParameterSetting">Wrapper</param>
        /// <returns><see cref="GlobalParameter"/></returns>
        public GlobalParameter Select(Document document, GlobalParameterSetting globalParameterSetting)
        {
            return Select(document, globalParameterSetting.Name);
        }

        /// <summary>
        /// Create Global Parameter
        /// </summary>
        /// <param name="document"></param>
        /// <param name="globalParameterSetting"></param>
        /// <returns></returns>
        public GlobalParameter Create(Document document, GlobalParameterSetting globalParameterSetting)
        {
            return CreateGlobalParameter(document, globalParameterSetting.Name, globalParameterSetting.Type, globalParameterSetting.Group, globalParameterSetting.Value);
        }

        /// <summary>
        /// Create Global Parameter
        /// </summary>
        /// <param name="document"></param>
        /// <param name="name">Name</param>
        /// <param name="datatype">Type</param>
        /// <param name="group">Group</param>
        /// <param name="value">Value</param>
        /// <returns><see cref="GlobalParameter"/></returns>
        private GlobalParameter CreateGlobalParameter(Document document, string name, ForgeParameterType datatype, ForgeGroupType group, object value = null)
        {
            // Returns null, not an exception, when the document does not allow global parameters.
            if (GlobalParametersManager.AreGlobalParametersAllowed(document) == false)
                return null;

            // An existing parameter with the same name, ignoring case, is returned as is. Its
            // type, group and value are not updated. This also keeps GlobalParameter.Create from
            // meeting a name that is already taken.
            var globalParameter = Select(document, name);
            if (globalParameter != null) return globalParameter;
            // Creating and changing the element needs an open transaction on the document.
            var gp = GlobalParameter.Create(document, name, datatype);
            gp.GetDefinition().SetForgeGroupTypeId(group);
            // The group is set before the value, so both land on the new parameter before it is
            // returned.
            gp.SetValue(value);
            return gp;
        }

        /// <summary>
        /// Delete a <see cref="GlobalParameter"/> by <see cref="GlobalParameterSetting.Name"/>
        /// </summary>
        /// <param name="document"><see cref="Document"/></param>
        /// <param name="globalParameterSetting">Wrapper</param>
        /// <returns><see cref="ICollection{ElementId}"/></returns>
        public ICollection<ElementId> Delete(Document document, GlobalParameterSetting globalParameterSetting)
        {
            // Lookup is by name, not by type. When nothing matches, the result is an empty list,
            // so callers always get a collection.
            var element = Select(document, globalParameterSetting.Name);
            if (element != null)
            {
                return Delete(document, element);
            }
            return new List<ElementId>();
        }

        /// <summary>
        /// Delete <see cref="GlobalParameter"/>
        /// </summary>
        /// <param name="document"><see cref="Document"/></param>
        /// <param name="globalParameter"><see cref="GlobalParameter"/></param>
        /// <returns><see cref="ICollection{ElementId}"/></returns>
        public ICollection<ElementId> Delete(Document document, GlobalParameter globalParameter)
        {
            // Returns the ids of every element removed, dependents included. This needs an open
            // transaction.
            return document.Delete(globalParameter.Id);
        }
    }
}
