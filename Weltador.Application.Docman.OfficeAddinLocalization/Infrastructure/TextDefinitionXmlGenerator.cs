/*
 * Converts a default language file into a TextDefinition document. Each literal element in the
 * source becomes an Attribute element named by its key, with a Text child that holds the literal's
 * text. These all sit inside one Context element under a root whose attributes are fixed. The
 * result gets an XML declaration with UTF-8 encoding and is saved to the destination path.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;

namespace Weltador.Application.Docman.OfficeAddinLocalization.Infrastructure
{
    public class TextDefinitionXmlGenerator : IXmlGenerator
    {

        #region IXmlGenerator Members

        public void Generate(string sourcePath, string destinationPath)
        {
            var sourceXmlDocument = XDocument.Load(sourcePath);

            // The query is lazy, so a literal with no key attribute throws only when ToArray
            // enumerates it below.
            var languageList = sourceXmlDocument.Descendants("literal").Select(x => new { key = x.Attribute("key").Value, value = x.Value });
            var textDefinitionElement = GetTextDefinitionElement();
            var contextElement = GetContextElement();
            // The context is attached before it is filled. The tree holds the same element, so the
            // attributes added next still end up in the saved document.
            textDefinitionElement.Add(contextElement);
            contextElement.Add(languageList.Select(x => GetTextDefinitionAttribute(x.key, x.value)).ToArray());
            var document = new XDocument(new XDeclaration("1.0", "utf-8", "yes"), textDefinitionElement);
            document.Save(destinationPath);
        }

        private static XElement GetTextDefinitionElement()
        {
            var textDefinitionElement = new XElement("TextDefinition");
            textDefinitionElement.SetAttributeValue("version", "1.0");
            textDefinitionElement.SetAttributeValue("language", "en");
            textDefinitionElement.SetAttributeValue("languageFullName", "English");
            textDefinitionElement.SetAttributeValue("module", "DOCMAN");
            textDefinitionElement.SetAttributeValue("type", "VB");
            return textDefinitionElement;
        }

        private XElement GetContextElement()
        {
            var contextElement = new XElement("Context");
            contextElement.SetAttributeValue("name", "DocmanOfficeAddIn");
            contextElement.SetAttributeValue("type", "VB Form");
            return contextElement;
        }

        private XElement GetTextDefinitionAttribute(string key, string value)
        {
            var textDefinitionAttribute = new XElement("Attribute");
            textDefinitionAttribute.SetAttributeValue("name", key);
            var textElement = new XElement("Text");
            // Setting Value stores the text as character data, so markup characters in a
            // translation are escaped rather than parsed.
            textElement.Value = value;
            textDefinitionAttribute.Add(textElement);
            return textDefinitionAttribute;
        }

        #endregion
    }
}
