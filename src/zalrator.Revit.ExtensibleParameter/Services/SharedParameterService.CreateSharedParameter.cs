using Autodesk.Revit.DB;

using System;
using System.IO;

namespace zalrator.Revit.ExtensibleParameter.Services
{
    public partial class SharedParameterService
    {
        /// <summary>
        /// Create a shared parameter in a temporary shared parameter file and bind it to <paramref name="categorySet"/>
        /// </summary>
        /// <param name="document"><see cref="Document"/></param>
        /// <param name="name">Name</param>
        /// <param name="type">Type</param>
        /// <param name="group">Group</param>
        /// <param name="categorySet">Categories</param>
        /// <param name="description">description</param>
        /// <param name="isntance">Is Instance Parameter</param>
        /// <param name="guid">GUID, left to Revit where default</param>
        /// <param name="userModifiable">UserModifiable</param>
        /// <returns>True if the parameter is bound</returns>
        private bool CreateSharedParameter(Document document, string name, ForgeParameterType type, ForgeGroupType group, CategorySet categorySet, string description, bool isntance, Guid guid, bool userModifiable)
        {
            var application = document.Application;
            var sharedParametersFilename = application.SharedParametersFilename;
            // Creates an empty temporary file that Revit then opens as a shared parameter file.
            var temporaryFilename = Path.GetTempFileName();
            try
            {
                // Revit creates external definitions only through the application's current shared
                // parameter file, so that file setting is switched for the duration of this call.
                application.SharedParametersFilename = temporaryFilename;
                var definitionFile = application.OpenSharedParameterFile();
                var definitionGroup = definitionFile.Groups.Create(nameof(SharedParameterService));

                var options = new ExternalDefinitionCreationOptions(name, type)
                {
                    Description = description,
                    UserModifiable = userModifiable
                };
                // With a default Guid, Revit generates one.
                if (guid != default)
                {
                    options.GUID = guid;
                }
                var definition = definitionGroup.Definitions.Create(options);

                Binding binding = isntance
                    ? application.Create.NewInstanceBinding(categorySet)
                    : application.Create.NewTypeBinding(categorySet);
                // Returns false when Revit does not add the binding.
                return document.ParameterBindings.Insert(definition, binding, group);
            }
            finally
            {
                // Runs even if creation or binding throws, so the user's shared parameter file
                // setting is always restored and the temporary file is removed.
                application.SharedParametersFilename = sharedParametersFilename;
                File.Delete(temporaryFilename);
            }
        }
    }
}
