using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;
using Analog.StringObfusactor;

namespace A2B.Utility
{
    /// <summary>
    /// Signs, verifies and timestamps XML project files with one RSA key held in a named key
    /// container.
    /// </summary>
    public static class XmlSign
    {
        private static RSACryptoServiceProvider _rsaKey;
        // Create a new RSA signing key and save it in the container.
        public static readonly string WarningMsg;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XmlSign()
        {
            // Must run before ClearString is used to build the warning text and the container
            // name.
            ObfuscatorRuntime.Initialize();
            WarningMsg = (string)(object)ClearString.Clear(309316);

            // With a fixed container name, the same stored key pair is reused across runs, so
            // files signed earlier still verify.
            var cspParams = new CspParameters {KeyContainerName = (string) (object) ClearString.Clear(309482)};
            _rsaKey = new RSACryptoServiceProvider(cspParams);
        }

        /// <summary>
        /// Signs the XML document
        /// </summary>
        /// <param name="xmlDoc"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SignXml(XmlDocument xmlDoc)
        {
            if (xmlDoc == null)
                throw new ArgumentException((string) (object) ClearString.Clear(309518));

            // Create a SignedXml object.
            var signedXml = new SignedXml(xmlDoc) {SigningKey = _rsaKey};

            // Create a reference to be signed.
            var reference = new Reference {Uri = ""};

            // Add an enveloped transformation to the reference.
            var env = new XmlDsigEnvelopedSignatureTransform();
            // The enveloped transform leaves the Signature element out of the digest, so appending
            // it afterwards keeps the signature valid.
            reference.AddTransform(env);

            // Add the reference to the SignedXml object.
            signedXml.AddReference(reference);

            // Compute the signature.
            signedXml.ComputeSignature();

            // Get the XML representation of the signature and save
            // it to an XmlElement object.
            var xmlDigitalSignature = signedXml.GetXml();

            // Append the element to the XML document.
            if (xmlDoc.DocumentElement != null)
                xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(xmlDigitalSignature, true));
        }

        /// <summary>
        /// Verifys the signature of XML file
        /// </summary>
        /// <param name="xmlFile"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool VerifyXml(string xmlFile)
        {
            // A null path throws here rather than inside XmlDocument.Load.
            if (xmlFile == null)
                throw new ArgumentException((string) (object) ClearString.Clear(309534));

            // Create a new XML document.
            var xmlDocument = new XmlDocument();
            // A null resolver stops the loader from fetching external DTDs or entities named in
            // the file.
            xmlDocument.XmlResolver = null;

            // Load the passed XML file using it's name.
            xmlDocument.Load(xmlFile);

            // Create a new SignedXml object and pass it
            // the XML document class.
            var signedXml = new SignedXml(xmlDocument);

            // Find the "Signature" node and create a new
            // XmlNodeList object.
            XmlNodeList nodeList = xmlDocument.GetElementsByTagName((string)(object)ClearString.Clear(309552));
            // Return false unless exactly one signature was found.
            if (nodeList.Count <= 0)
                return false;
            // Two or more Signature elements give false as well, so only one signature is ever
            // accepted.
            if (nodeList.Count >= 2)
                return false;
            // Load the signature node.
            signedXml.LoadXml((XmlElement)nodeList[0]);

            // Check the signature and return the result.
            return signedXml.CheckSignature(_rsaKey);
        }

        /// <summary>
        /// Stamps the Date and time
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="sprojectname"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TimeStamp(XmlDocument xmlDoc, string sprojectname)
        {
            // Uses local time, formatted with the current culture, so the stored text depends on
            // the machine's settings.
            DateTime currentTime = DateTime.Now;

            // Each call appends a new stamp element and never replaces one added earlier.
            var timestamper = xmlDoc.CreateElement((string)(object)ClearString.Clear(309574));
            // When there is no root element, the stamp is never attached to the document, although
            // its child and attributes are still built.
            if (xmlDoc.DocumentElement != null)
                xmlDoc.DocumentElement.AppendChild(timestamper);

            var subElement = xmlDoc.CreateElement((string) (object) ClearString.Clear(309596));
            timestamper.AppendChild(subElement);
            subElement.SetAttribute((string)(object)ClearString.Clear(309620), sprojectname);
            subElement.SetAttribute((string)(object)ClearString.Clear(309648), currentTime.ToString());

        }
    }
}
