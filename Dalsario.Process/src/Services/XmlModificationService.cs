namespace Dalsario.Process.Services
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Resources;
    using System.Text;
    using System.Xml;
    using System.Xml.Linq;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Dalsario.Infrastructure.Interfaces;

    /// <summary>
    /// Modifies report definitions (RDLC XML) before they are rendered: translates their texts,
    /// cuts the sub-reports down to the ones used, sets the body height and splits out the
    /// sub-reports.
    /// </summary>
    /// <remarks>
    /// A text of a definition is translated when the whole text of a <c>Value</c>, <c>Label</c>
    /// or <c>Prompt</c> element is the name of a resource (optionally written as the string
    /// expression <c>="Name"</c>). A sub-report is a <c>Subreport</c> element whose <c>Name</c>
    /// attribute names it in the report and whose <c>ReportName</c> child names its definition.
    /// </remarks>
    public class XmlModificationService : ServiceBase, IXmlModificationService
    {
        private static readonly string[] TranslatedElementNames = { "Value", "Label", "Prompt" };

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlModificationService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        public XmlModificationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <see cref="IXmlModificationService"/>
        public XDocument TranslateReport(string report, ResourceManager resourceManager)
        {
            return this.TranslateReport(XDocument.Parse(report), resourceManager);
        }

        /// <see cref="IXmlModificationService"/>
        public XDocument TranslateReport(XDocument report, ResourceManager resourceManager)
        {
            if (report == null)
            {
                throw new ArgumentNullException("report");
            }

            var translated = new XDocument(report);
            if (resourceManager == null)
            {
                return translated;
            }

            foreach (var element in translated.Descendants().Where(e => TranslatedElementNames.Contains(e.Name.LocalName) && !e.HasElements).ToList())
            {
                var text = element.Value.Trim();
                var isExpression = text.StartsWith("=\"", StringComparison.Ordinal) && text.EndsWith("\"", StringComparison.Ordinal) && text.Length > 3;
                var name = isExpression ? text.Substring(2, text.Length - 3) : text;
                if (name.Length == 0 || name.StartsWith("=", StringComparison.Ordinal))
                {
                    continue;
                }

                string translation;
                try
                {
                    translation = resourceManager.GetString(name, CultureInfo.CurrentUICulture);
                }
                catch (MissingManifestResourceException)
                {
                    return translated;
                }

                if (translation != null)
                {
                    element.Value = isExpression ? "=\"" + translation.Replace("\"", "\"\"") + "\"" : translation;
                }
            }

            return translated;
        }

        /// <see cref="IXmlModificationService"/>
        public XDocument RemoveRedundantSubReports(string report, int numberOfSubReports)
        {
            var document = XDocument.Parse(report);
            foreach (var subReport in GetSubReportElements(document).Skip(Math.Max(0, numberOfSubReports)).ToList())
            {
                subReport.Remove();
            }

            return document;
        }

        /// <see cref="IXmlModificationService"/>
        public XDocument ResetBodySize(XDocument report, string size)
        {
            if (report == null)
            {
                throw new ArgumentNullException("report");
            }

            var changed = new XDocument(report);
            foreach (var body in changed.Descendants().Where(e => e.Name.LocalName == "Body").ToList())
            {
                var height = body.Elements().FirstOrDefault(e => e.Name.LocalName == "Height");
                if (height == null)
                {
                    body.Add(new XElement(body.Name.Namespace + "Height", size));
                }
                else
                {
                    height.Value = size;
                }
            }

            return changed;
        }

        /// <see cref="IXmlModificationService"/>
        public KeyValuePair<string, string>[] GetSubReports(string report)
        {
            var document = XDocument.Parse(report);
            return GetSubReportElements(document)
                .Select(e =>
                    {
                        var name = (string)e.Attribute("Name") ?? string.Empty;
                        var reportName = e.Elements().FirstOrDefault(c => c.Name.LocalName == "ReportName");
                        return new KeyValuePair<string, string>(name, reportName == null ? name : reportName.Value.Trim());
                    })
                .ToArray();
        }

        /// <see cref="IXmlModificationService"/>
        public XDocument ConfigureSubReportType(KeyValuePair<string, string> subReport, string reportType)
        {
            var document = XDocument.Parse(subReport.Value);

            // A sub-report that asks for the kind of report gets it as the default of its
            // parameter "ReportType".
            foreach (var parameter in document.Descendants().Where(e => e.Name.LocalName == "ReportParameter" && (string)e.Attribute("Name") == "ReportType"))
            {
                var ns = parameter.Name.Namespace;
                parameter.Elements().Where(e => e.Name.LocalName == "DefaultValue").Remove();
                parameter.Add(new XElement(ns + "DefaultValue", new XElement(ns + "Values", new XElement(ns + "Value", reportType))));
            }

            return document;
        }

        /// <see cref="IXmlModificationService"/>
        public Stream SaveReportToStream(XDocument report)
        {
            if (report == null)
            {
                throw new ArgumentNullException("report");
            }

            var stream = new MemoryStream();
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = false };
            using (var writer = XmlWriter.Create(stream, settings))
            {
                report.Save(writer);
            }

            stream.Position = 0;
            return stream;
        }

        private static IEnumerable<XElement> GetSubReportElements(XDocument document)
        {
            return document.Descendants().Where(e => e.Name.LocalName == "Subreport");
        }
    }
}
