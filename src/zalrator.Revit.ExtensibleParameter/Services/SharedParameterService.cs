using Autodesk.Revit.DB;
using zalrator.Revit.ExtensibleParameter.Parameters;

using System;
using System.Collections.Generic;
using System.Linq;

namespace zalrator.Revit.ExtensibleParameter.Services
{
    /// <summary>
    /// SharedParameterService
    /// </summary>
    public partial class SharedParameterService
    {
        /// <summary>
        /// Select all SharedParameterElement in <see cref="Document"/>
        /// </summary>
        /// <param name="document"><see cref="Document"/></param>
        /// <returns><see cref="IList{SharedParameterElement}"/></returns>
        public IList<SharedParameterElement> Select(Document document)
        {
            // The source list holds the element of every bound definition. The type filter keeps
            // only shared parameters and drops anything else, including nulls.
            return SelectSharedParameterElements(document).Where(e => e is SharedParameterElement).Cast<SharedParameterElement>().ToList();
        }

        /// <summary>
        /// Select a <see cref="SharedParameterElement"/> by Name
        /// </summary>
        /// <param name="document"><see cref="Document"/></param>
        /// <param name="name">Name</param>
        /// <returns><see cref="SharedParameterElement"/></returns>
        public SharedParameterElement Select(Document document, string name)
        {
            // Matching ignores case and the first match wins. Only parameters bound in
            // ParameterBindings are searched, so an unbound SharedParameterElement is not found.
            name = name.ToLower();
            return Select(document).FirstOrDefault(e => e.Name.ToLower().Equals(name));
        }

        /// <summary>
        /// Select a <see cref="SharedParameterElement"/> by Guid
        /// </summary>
        /// <param name="document"><see cref="Document"/></param>
        /// <param name="guid">Guid</param>
        /// <returns><see cref="SharedParameterElement"/></returns>
        public SharedParameterElement Select(Document document, Guid guid)
        {
            // The GUID lookup searches the same bound-only list as the name lookup.
            return Select(document).FirstOrDefault(e => e.GuidValue.Equals(guid));
        }

        /// <summary>
        /// Select a <see cref="SharedParameterElement"/> by <see cref="SharedParameterSetting.Guid"/>
        /// </summary>
        /// <param name="document"><see cref="Document"/></param>
        /// <param name="sharedParameterSetting">Wrapper</param>
        /// <returns><see cref="SharedParameterElement"/></returns>
        public SharedParameterElement Select(Document document, SharedParameterSetting sharedParameterSetting)
        {
            return Select(document, sharedParameterSetting.Guid);
        }

        /// <summary>
        /// Create a <see cref="SharedParameterElement"/> by <see cref="SharedParameterSetting"/>
        /// </summary>
        /// <param name="document"><see cref="Document"/></param>
        /// <param name="sharedParameterSetting">Wrapper</param>
        public bool Create(Document document, SharedParameterSetting sharedParameterSetting)
        {
            // Each listed category is added to the set. A null Categorys array throws in the loop.
            CategorySet categorySet = document.Application.Create.NewCategorySet();
            foreach (BuiltInCategory builtInCategory in sharedParameterSetting.Categorys)
            {
                Category category = document.Settings.Categories.get_Item(builtInCategory);
                categorySet.Insert(category);
            }
            // Visible is not forwarded. The bool result of CreateSharedParameter is returned
            // unchanged.
            return CreateSharedParameter(document, sharedParameterSetting.Name, sharedParameterSetting.Type, sharedParameterSetting.Group, categorySet, sharedParameterSetting.Description, sharedParameterSetting.Isntance, sharedParameterSetting.Guid, sharedParameterSetting.UserModifiable);
        }

        /// <summary>
        /// Create <see cref="SharedParameterElement"/>
        /// </summary>
        /// <param name="document"><see cref="Document"/></param>
        /// <param name="name">Name</param>
        /// <param name="type">Type</param>
        /// <param name="group">Group</param>
        /// <param name="builtInCategory">BuiltInCategory</param>
        /// <param name="description">description</param>
        /// <param name="isntance">Is Instance Parameter</param>
        /// <param name="guid">GUID</param>
        internal void Create(Document document, string name, ForgeParameterType type, ForgeGroupType group, BuiltInCategory builtInCategory, string description = "", bool isntance = true, Guid guid = default)
        {
            var categorySet = document.Application.Create.NewCategorySet();
            var category = document.Settings.Categories.get_Item(builtInCategory);
            categorySet.Insert(category);
            // The internal overloads always pass UserModifiable as true and discard the bool
            // result.
            CreateSharedParameter(document, name, type, group, categorySet, description, isntance, guid, true);
        }

        /// <summary>
        /// Create <see cref="SharedParameterElement"/>
        /// </summary>
        /// <param name="document"><see cref="Document"/></param>
        /// <param name="name">Name</param>
        /// <param name="type">Type</param>
        /// <param name="group">Group</param>
        /// <param name="builtInCategorys">BuiltInCategory</param>
        /// <param name="description">description</param>
        /// <param name="isntance">Is Instance Parameter</param>
        /// <param name="guid">GUID</param>
        internal void Create(Document document, string name, ForgeParameterType type, ForgeGroupType group, BuiltInCategory[] builtInCategorys, string description = "", bool isntance = true, Guid guid = default)
        {
            var categorySet = document.Application.Create.NewCategorySet();
            foreach (var builtInCategory in builtInCategorys)
            {
                var category = document.Settings.Categories.get_Item(builtInCategory);
                categorySet.Insert(category);
            }
            // Same as the single-category overload, but every category in the array goes into one
            // set.
            CreateSharedParameter(document, name, type, group, categorySet, description, isntance, guid, true);
        }

        /// <summary>
        /// Delete a <see cref="SharedParameterElement"/> by <see cref="SharedParameterSetting.Guid"/>
        /// </summary>
        /// <param name="document"><see cref="Document"/></param>
        /// <param name="sharedParameterSetting">Wrapper</param>
        /// <returns><see cref="ICollection{ElementId}"/></returns>
        public ICollection<ElementId> Delete(Document document, SharedParameterSetting sharedParameterSetting)
        {
            // The lookup is by GUID, not by name, so a renamed parameter is still found.
            var element = Select(document, sharedParameterSetting.Guid);
            // The pattern match also serves as the null check for a missing element.
            if (element is SharedParameterElement sharedParameterElement)
            {
                return Delete(document, sharedParameterElement);
            }
            return new List<ElementId>();
        }

        /// <summary>
        /// Delete <see cref="SharedParameterElement"/>
        /// </summary>
        /// <param name="document"><see cref="Document"/></param>
        /// <param name="sharedParameterElement"><see cref="SharedParameterElement"/></param>
        /// <returns><see cref="ICollection{ElementId}"/></returns>
        public ICollection<ElementId> Delete(Document document, SharedParameterElement sharedParameterElement)
        {
            // Returns the ids of every element removed, dependents included. This needs an open
            // transaction.
            return document.Delete(sharedParameterElement.Id);
        }

        /// <summary>
        /// Get all <see cref="SharedParameterElement"/> in <see cref="DefinitionBindingMap"/>
        /// </summary>
        /// <param name="document"><see cref="Document"/></param>
        /// <returns><see cref="List{Element}"/></returns>
        private IList<Element> SelectSharedParameterElements(Document document)
        {
            var output = new List<Element>();
            var parameterIterator = document.ParameterBindings.ForwardIterator();
            // The iterator starts before the first entry, so MoveNext must succeed before Key is
            // read.
            parameterIterator.Reset();
            while (parameterIterator.MoveNext())
            {
                // Keys of a document's binding map are cast to InternalDefinition to reach the Id
                // of the parameter element behind each binding.
                var definition = parameterIterator.Key as InternalDefinition;
                output.Add(document.GetElement(definition.Id));
            }
            return output;
        }
    }
}
