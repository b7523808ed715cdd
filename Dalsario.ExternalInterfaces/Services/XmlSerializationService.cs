namespace Dalsario.ExternalInterfaces.Services
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.MitavikAuth.Services;
    using Dalsario.ExternalInterfaces.Exceptions;
    using Dalsario.ExternalInterfaces.Resources;
    using Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Analysis = Dalsario.ObjectModel.Analysis.Analysis;

    /// <summary>
    /// Writes objects as XML files with the <see cref="XmlSerializer"/> and reads them back. The
    /// serialized object is wrapped in an envelope (see <see cref="ExperimentFileLayout"/>) that
    /// identifies the writing application and holds the signature. Analyses of plug-ins are
    /// written with their own types; an analysis whose plug-in is not installed is left out on
    /// reading.
    /// </summary>
    public class XmlSerializationService : ServiceBase, IXmlSerializationService
    {
        private const string XmlSchemaInstanceNamespace = "http://www.w3.org/2001/XMLSchema-instance";

        private const string XmlSchemaNamespace = "http://www.w3.org/2001/XMLSchema";

        /// <summary>
        /// Serializers made with extra types are not cached by the framework; each new one would
        /// load a new assembly, so they are kept here by root type and extra types.
        /// </summary>
        private static readonly Dictionary<string, XmlSerializer> Serializers = new Dictionary<string, XmlSerializer>();

        private readonly ISignatureService signatureService;

        private readonly ISecurityConfiguration securityConfiguration;

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlSerializationService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="signatureService">Signs the files and checks their signatures.</param>
        /// <param name="securityConfiguration">Tells the application's name and version written into every file.</param>
        public XmlSerializationService(
            IEventAggregator eventAggregator,
            IRalsatraLoggerFacade logger,
            ISignatureService signatureService,
            ISecurityConfiguration securityConfiguration)
            : base(eventAggregator, logger)
        {
            this.signatureService = signatureService;
            this.securityConfiguration = securityConfiguration;
        }

        /// <see cref="IXmlSerializationService"/>
        public XDocument Serialize(object objectToSerialize)
        {
            if (objectToSerialize == null)
            {
                throw new ArgumentNullException("objectToSerialize");
            }

            var fileType = objectToSerialize is Experiment ? ExperimentFileLayout.ExperimentFileType : objectToSerialize.GetType().Name;
            return this.CreateEnvelope(this.SerializeContent(objectToSerialize), fileType);
        }

        /// <see cref="IXmlSerializationService"/>
        public void Serialize(object objectToSerialize, string path, bool sign)
        {
            var document = this.Serialize(objectToSerialize);
            this.Save(document, path, sign, objectToSerialize.GetType());
        }

        /// <see cref="IXmlSerializationService"/>
        public void SerializeExperimentAsTemplate(Experiment experiment, string path, bool sign)
        {
            if (experiment == null)
            {
                throw new ArgumentNullException("experiment");
            }

            var content = this.SerializeContent(experiment);
            this.KeepTemplateInformation(content, typeof(Experiment), GetLoadedTypes().ToList());
            this.Save(this.CreateEnvelope(content, ExperimentFileLayout.TemplateFileType), path, sign, typeof(Experiment));
        }

        /// <see cref="IXmlSerializationService"/>
        public XDocument GetXmlFromFile(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                throw new XmlSerializationServiceException(new RalsatraMessage(Errors.MessageKeys.XmlSerializationService_FileNotFound, path));
            }

            try
            {
                return XDocument.Load(path, LoadOptions.None);
            }
            catch (XmlException exception)
            {
                throw new XmlSerializationServiceException(new RalsatraMessage(Errors.MessageKeys.XmlSerializationService_InvalidXml, path), exception);
            }
            catch (IOException exception)
            {
                throw new XmlSerializationServiceException(new RalsatraMessage(Errors.MessageKeys.XmlSerializationService_InvalidXml, path), exception);
            }
        }

        /// <see cref="IXmlSerializationService"/>
        public bool IsSignatureValid(XDocument document)
        {
            return this.signatureService.IsSignatureValid(document);
        }

        /// <see cref="IXmlSerializationService"/>
        public DeserializationResult<T> DeserializeFromXML<T>(XDocument document)
        {
            if (document == null || document.Root == null)
            {
                throw new ArgumentNullException("document");
            }

            var information = new DeserializationInformation();

            // The document is not changed: analyses of missing plug-ins are removed from a copy.
            var content = new XElement(GetContent(document));
            if (RemoveNodesOfUnknownTypes(content))
            {
                information.InformationMissingBecausePluginNotInstalled = true;
            }

            var events = new XmlDeserializationEvents
            {
                OnUnknownElement = (sender, args) => information.InformationReplaced = true,
                // The type attribute of the schema instance namespace is the serializer's own (some
                // serializers report it as unknown); only other attributes are unknown information.
                OnUnknownAttribute = (sender, args) =>
                {
                    if (args.Attr.NamespaceURI != XmlSchemaInstanceNamespace)
                    {
                        information.InformationReplaced = true;
                    }
                }
            };

            try
            {
                using (var reader = content.CreateReader())
                {
                    var deserializedObject = (T)GetSerializer(typeof(T)).Deserialize(reader, events);
                    var experiment = deserializedObject as Experiment;
                    if (experiment != null)
                    {
                        RestoreReferences(experiment);
                    }

                    return new DeserializationResult<T>(deserializedObject, information);
                }
            }
            catch (InvalidOperationException exception)
            {
                throw new XmlSerializationServiceException(new RalsatraMessage(Errors.MessageKeys.XmlSerializationService_DeserializationFailed, typeof(T).Name), exception);
            }
        }

        /// <see cref="IXmlSerializationService"/>
        public Experiment CreateExperimentFromExperiment(Experiment experiment)
        {
            if (experiment == null)
            {
                throw new ArgumentNullException("experiment");
            }

            var content = this.SerializeContent(experiment);
            this.KeepTemplateInformation(content, typeof(Experiment), GetLoadedTypes().ToList());
            return this.DeserializeFromXML<Experiment>(this.CreateEnvelope(content, ExperimentFileLayout.TemplateFileType)).DeserializedObject;
        }

        /// <summary>
        /// Reads an object from an XML file.
        /// </summary>
        /// <typeparam name="T">The type of the object.</typeparam>
        /// <param name="path">The path of the file.</param>
        /// <returns>The object.</returns>
        public T Deserialize<T>(string path)
        {
            return this.DeserializeFromXML<T>(this.GetXmlFromFile(path)).DeserializedObject;
        }

        /// <summary>
        /// Gets the element holding the serialized object: the child of the envelope's content
        /// element, or the root itself for a document without envelope.
        /// </summary>
        private static XElement GetContent(XDocument document)
        {
            if (document.Root.Name.LocalName != ExperimentFileLayout.RootElementName)
            {
                return document.Root;
            }

            var content = document.Root.Element(ExperimentFileLayout.ContentElementName);
            var element = content == null ? null : content.Elements().FirstOrDefault();
            if (element == null)
            {
                throw new XmlSerializationServiceException(new RalsatraMessage(Errors.MessageKeys.XmlSerializationService_DeserializationFailed, ExperimentFileLayout.ContentElementName));
            }

            return element;
        }

        /// <summary>
        /// Restores the references the XML does not keep: the XmlSerializer writes a shared object
        /// (an acquisition of the run profile, a target, a sample, a sample group) once per place
        /// it is used, so after reading every place holds its own copy. Each copy is replaced by
        /// the experiment's own object: acquisitions by point id, targets by name and point id,
        /// samples by name (unnamed ones in order), sample groups by id and name.
        /// </summary>
        private static void RestoreReferences(Experiment experiment)
        {
            var acquisitions = new Dictionary<string, Acquisition>();
            foreach (var phase in experiment.RunProfile.RunPhases)
            {
                var cycling = phase as Cycling;
                var melt = phase as Melt;
                var phaseAcquisitions = cycling != null
                    ? cycling.CycleSteps.SelectMany(step => step.Acquisitions)
                    : melt != null ? melt.Acquisitions : Enumerable.Empty<Acquisition>();
                foreach (var acquisition in phaseAcquisitions.Where(a => a != null && a.AcquisitionPointID != null))
                {
                    if (!acquisitions.ContainsKey(acquisition.AcquisitionPointID))
                    {
                        acquisitions.Add(acquisition.AcquisitionPointID, acquisition);
                    }
                }
            }

            foreach (var group in experiment.Samples.SelectMany(sample => sample.BiologicalGroups.Select((g, i) => new { sample, g, i })).ToList())
            {
                var shared = experiment.SampleGroups.FirstOrDefault(g => g.GroupId == group.g.GroupId && g.Name == group.g.Name);
                if (shared != null)
                {
                    group.sample.BiologicalGroups[group.i] = shared;
                }
            }

            var unnamedSamples = new Queue<Sample>(experiment.Samples.Where(sample => string.IsNullOrEmpty(sample.Name)));
            foreach (var run in experiment.Runs)
            {
                foreach (var tube in run.Tubes ?? Enumerable.Empty<Tube>())
                {
                    if (tube.Sample != null)
                    {
                        var sample = string.IsNullOrEmpty(tube.Sample.Name)
                            ? (unnamedSamples.Count > 0 ? unnamedSamples.Dequeue() : null)
                            : experiment.Samples.FirstOrDefault(s => s.Name == tube.Sample.Name);
                        if (sample != null)
                        {
                            tube.Sample = sample;
                        }
                    }

                    foreach (var information in tube.AcquisitionInformations)
                    {
                        Acquisition acquisition;
                        if (information.Acquisition != null && information.AcquisitionPointId != null && acquisitions.TryGetValue(information.AcquisitionPointId, out acquisition))
                        {
                            information.Acquisition = acquisition;
                        }

                        var target = information.Target == null ? null : experiment.Targets.FirstOrDefault(t => t.Equals(information.Target));
                        if (target != null)
                        {
                            information.Target = target;
                        }
                    }
                }

                if (run.AutogainAcquisitions != null)
                {
                    for (int i = 0; i < run.AutogainAcquisitions.Count; i++)
                    {
                        Acquisition acquisition;
                        if (run.AutogainAcquisitions[i] != null && run.AutogainAcquisitions[i].AcquisitionPointID != null && acquisitions.TryGetValue(run.AutogainAcquisitions[i].AcquisitionPointID, out acquisition))
                        {
                            run.AutogainAcquisitions[i] = acquisition;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the serializer for a root type, knowing the analyses of all loaded plug-ins.
        /// </summary>
        private static XmlSerializer GetSerializer(Type type)
        {
            var extraTypes = GetKnownAnalysisTypes();
            var key = type.AssemblyQualifiedName + "|" + string.Join("|", extraTypes.Select(t => t.AssemblyQualifiedName));
            lock (Serializers)
            {
                XmlSerializer serializer;
                if (!Serializers.TryGetValue(key, out serializer))
                {
                    serializer = extraTypes.Length == 0 ? new XmlSerializer(type) : new XmlSerializer(type, extraTypes);
                    Serializers.Add(key, serializer);
                }

                return serializer;
            }
        }

        /// <summary>
        /// Gets the analysis types of the loaded assemblies (the plug-ins' analyses) and the extra
        /// types each of them names.
        /// </summary>
        private static Type[] GetKnownAnalysisTypes()
        {
            var types = new HashSet<Type>();
            foreach (var type in GetLoadedTypes().Where(t => t.IsPublic && !t.IsAbstract && IsAssignable(typeof(Analysis), t)))
            {
                types.Add(type);
                if (type.GetConstructor(Type.EmptyTypes) == null)
                {
                    continue;
                }

                try
                {
                    var analysis = (Analysis)Activator.CreateInstance(type);
                    foreach (var extraType in analysis.GetExtraTypes() ?? new List<Type>())
                    {
                        types.Add(extraType);
                    }
                }
                catch (TargetInvocationException)
                {
                    // An analysis that cannot be made without its plug-in's services still names
                    // itself; its further extra types are then unknown.
                }
            }

            return types.OrderBy(t => t.FullName, StringComparer.Ordinal).ToArray();
        }

        private static IEnumerable<Type> GetLoadedTypes()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException exception)
                {
                    types = exception.Types.Where(t => t != null).ToArray();
                }

                foreach (var type in types.Where(IsLoadable))
                {
                    yield return type;
                }
            }
        }

        /// <summary>
        /// Tells whether a type derives from another; <c>false</c> for a type that cannot be laid
        /// out here (its fields live in an assembly that cannot be loaded, e.g. WPF's).
        /// </summary>
        private static bool IsAssignable(Type baseType, Type type)
        {
            try
            {
                return baseType.IsAssignableFrom(type);
            }
            catch (TypeLoadException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// Tells whether a type can be inspected: a type whose base types or attributes live in an
        /// assembly that cannot be loaded here (e.g. a view, where WPF is missing) is skipped.
        /// </summary>
        private static bool IsLoadable(Type type)
        {
            try
            {
                return type.BaseType != null || type.IsInterface || type == typeof(object)
                    ? type.GetCustomAttributes(false) != null
                    : true;
            }
            catch (TypeLoadException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
            catch (BadImageFormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the elements whose xsi:type names a type no loaded assembly holds (the data of
        /// a plug-in that is not installed).
        /// </summary>
        /// <returns><c>true</c> if an element was removed.</returns>
        private static bool RemoveNodesOfUnknownTypes(XElement content)
        {
            var typeName = XName.Get("type", XmlSchemaInstanceNamespace);
            var knownNames = new HashSet<string>(GetLoadedTypes().Select(GetXmlTypeName), StringComparer.Ordinal);
            var unknown = content.DescendantsAndSelf()
                .Where(e => e.Attribute(typeName) != null)
                .Where(e =>
                    {
                        var value = e.Attribute(typeName).Value;
                        var separator = value.IndexOf(':');
                        var prefix = separator < 0 ? string.Empty : value.Substring(0, separator);
                        var ns = prefix.Length == 0 ? e.GetDefaultNamespace() : e.GetNamespaceOfPrefix(prefix);
                        return (ns == null || ns.NamespaceName != XmlSchemaNamespace) && !knownNames.Contains(value.Substring(separator + 1));
                    })
                .ToList();
            foreach (var element in unknown.Where(e => e != content))
            {
                element.Remove();
            }

            return unknown.Count > 0;
        }

        private static string GetXmlTypeName(Type type)
        {
            var xmlType = (XmlTypeAttribute)Attribute.GetCustomAttribute(type, typeof(XmlTypeAttribute), false);
            return xmlType != null && !string.IsNullOrEmpty(xmlType.TypeName) ? xmlType.TypeName : type.Name;
        }

        private static bool IsTemplateAware(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Any(p => Attribute.IsDefined(p, typeof(TemplateAttribute), true));
        }

        private static Type GetItemType(Type collectionType)
        {
            if (collectionType.IsArray)
            {
                return collectionType.GetElementType();
            }

            var enumerable = collectionType.GetInterfaces().Concat(new[] { collectionType })
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return enumerable == null ? typeof(object) : enumerable.GetGenericArguments()[0];
        }

        /// <summary>
        /// Finds the type of a serialized item: its xsi:type, else the loaded type named like the
        /// element that fits the declared type, else the declared type.
        /// </summary>
        private static Type ResolveItemType(XElement element, Type declaredType, IList<Type> loadedTypes)
        {
            var typeAttribute = element.Attribute(XName.Get("type", XmlSchemaInstanceNamespace));
            var name = typeAttribute != null ? typeAttribute.Value.Substring(typeAttribute.Value.IndexOf(':') + 1) : element.Name.LocalName;
            if (GetXmlTypeName(declaredType) == name)
            {
                return declaredType;
            }

            return loadedTypes.FirstOrDefault(t => GetXmlTypeName(t) == name && IsAssignable(declaredType, t)) ?? declaredType;
        }

        private static string GetElementName(PropertyInfo property)
        {
            var array = (XmlArrayAttribute)Attribute.GetCustomAttribute(property, typeof(XmlArrayAttribute), true);
            if (array != null && !string.IsNullOrEmpty(array.ElementName))
            {
                return array.ElementName;
            }

            var element = (XmlElementAttribute)Attribute.GetCustomAttribute(property, typeof(XmlElementAttribute), true);
            if (element != null && !string.IsNullOrEmpty(element.ElementName))
            {
                return element.ElementName;
            }

            var attribute = (XmlAttributeAttribute)Attribute.GetCustomAttribute(property, typeof(XmlAttributeAttribute), true);
            if (attribute != null && !string.IsNullOrEmpty(attribute.AttributeName))
            {
                return attribute.AttributeName;
            }

            return property.Name;
        }

        /// <summary>
        /// Serializes an object to its XML element.
        /// </summary>
        private XElement SerializeContent(object objectToSerialize)
        {
            try
            {
                var document = new XDocument();
                using (var writer = document.CreateWriter())
                {
                    GetSerializer(objectToSerialize.GetType()).Serialize(writer, objectToSerialize);
                }

                return document.Root;
            }
            catch (InvalidOperationException exception)
            {
                throw new XmlSerializationServiceException(new RalsatraMessage(Errors.MessageKeys.XmlSerializationService_SerializationFailed, objectToSerialize.GetType().Name, string.Empty), exception);
            }
        }

        /// <summary>
        /// Wraps a serialized object into the envelope.
        /// </summary>
        private XDocument CreateEnvelope(XElement content, string fileType)
        {
            var applicationName = this.securityConfiguration == null ? string.Empty : this.securityConfiguration.ApplicationName;
            var applicationVersion = this.securityConfiguration == null ? string.Empty : this.securityConfiguration.ApplicationVersion;
            return new XDocument(
                new XDeclaration("1.0", "utf-8", null),
                new XElement(
                    ExperimentFileLayout.RootElementName,
                    new XElement(
                        ExperimentFileLayout.IdentificationElementName,
                        new XAttribute(ExperimentFileLayout.ApplicationNameAttributeName, applicationName ?? string.Empty),
                        new XAttribute(ExperimentFileLayout.ApplicationVersionAttributeName, applicationVersion ?? string.Empty),
                        new XAttribute(ExperimentFileLayout.FileTypeAttributeName, fileType)),
                    new XElement(ExperimentFileLayout.DeveloperElementName, new XElement(ExperimentFileLayout.DebugElementName)),
                    new XElement(ExperimentFileLayout.ContentElementName, content)));
        }

        private void Save(XDocument document, string path, bool sign, Type type)
        {
            if (sign)
            {
                this.signatureService.Sign(document);
            }

            try
            {
                var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true };
                using (var writer = XmlWriter.Create(path, settings))
                {
                    document.Save(writer);
                }
            }
            catch (IOException exception)
            {
                throw new XmlSerializationServiceException(new RalsatraMessage(Errors.MessageKeys.XmlSerializationService_SerializationFailed, type.Name, path), exception);
            }
            catch (UnauthorizedAccessException exception)
            {
                throw new XmlSerializationServiceException(new RalsatraMessage(Errors.MessageKeys.XmlSerializationService_SerializationFailed, type.Name, path), exception);
            }
        }

        /// <summary>
        /// Removes from a serialized object everything that is no template information: of a type
        /// that marks properties with <see cref="TemplateAttribute"/>, only those properties are
        /// kept, and the same is done within their values.
        /// </summary>
        private void KeepTemplateInformation(XElement element, Type type, IList<Type> loadedTypes)
        {
            if (!IsTemplateAware(type))
            {
                return;
            }

            var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .GroupBy(GetElementName)
                .ToDictionary(g => g.Key, g => g.First());

            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name.NamespaceName != XmlSchemaInstanceNamespace).ToList())
            {
                PropertyInfo property;
                if (!properties.TryGetValue(attribute.Name.LocalName, out property) || !Attribute.IsDefined(property, typeof(TemplateAttribute), true))
                {
                    attribute.Remove();
                }
            }

            foreach (var child in element.Elements().ToList())
            {
                PropertyInfo property;
                if (!properties.TryGetValue(child.Name.LocalName, out property) || !Attribute.IsDefined(property, typeof(TemplateAttribute), true))
                {
                    child.Remove();
                    continue;
                }

                var propertyType = property.PropertyType;
                if (propertyType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(propertyType) && !typeof(IXmlSerializable).IsAssignableFrom(propertyType))
                {
                    var itemType = GetItemType(propertyType);
                    foreach (var item in child.Elements())
                    {
                        this.KeepTemplateInformation(item, ResolveItemType(item, itemType, loadedTypes), loadedTypes);
                    }
                }
                else if (!propertyType.IsValueType && propertyType != typeof(string))
                {
                    this.KeepTemplateInformation(child, ResolveItemType(child, propertyType, loadedTypes), loadedTypes);
                }
            }
        }
    }
}
