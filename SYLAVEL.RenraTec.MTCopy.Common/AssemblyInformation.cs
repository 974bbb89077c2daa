using System;
using System.Reflection;
using System.IO;

namespace SYLAVEL.RenraTec.MTCopy.Common
{
    /// <summary>
    /// All Assembly data found.
    /// </summary>
    public static class AssemblyInformation
    {
        /// <summary>
        /// Get the assembly attribute title.
        /// </summary>
        public static string Title
        {
            get
            {
                // GetEntryAssembly is null when the code runs without a managed entry point, such
                // as under some hosts. That NullReferenceException makes every property here
                // return an empty string.
                try
                {
                    // Get all Title attributes on this assembly
                    object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                    // If there is at least one Title attribute
                    if (attributes.Length > 0)
                    {
                        // Select the first one
                        AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                        // If it is not an empty string, return it
                        if (titleAttribute.Title != string.Empty)
                            return titleAttribute.Title;
                    }
                    // If there was no Title attribute, or if the Title attribute was the empty string, return the .exe name
                    return Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().CodeBase);
                }
                catch (System.NullReferenceException ex)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Get the assembly attribute version.
        /// </summary>
        public static string Version
        {
            get
            {
                try
                {
                    return Assembly.GetEntryAssembly().GetName().Version.ToString();
                }
                catch (System.NullReferenceException ex)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Get the assembly attribute description.
        /// </summary>
        public static string Description
        {
            get
            {
                try
                {
                    // Get all Description attributes on this assembly
                    object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                    // If there aren't any Description attributes, return an empty string
                    if (attributes.Length == 0)
                        return string.Empty;
                    // If there is a Description attribute, return its value
                    return ((AssemblyDescriptionAttribute)attributes[0]).Description;
                }
                catch (System.NullReferenceException ex)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Get the assembly attribute product.
        /// </summary>
        public static string Product
        {
            get
            {
                try
                {
                    // Get all Product attributes on this assembly
                    object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                    // If there aren't any Product attributes, return an empty string
                    if (attributes.Length == 0)
                        return string.Empty;
                    // If there is a Product attribute, return its value
                    return ((AssemblyProductAttribute)attributes[0]).Product;
                }
                catch (System.NullReferenceException ex)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Get the assembly attribute copyright.
        /// </summary>
        public static string Copyright
        {
            get
            {
                try
                {
                    // Get all Copyright attributes on this assembly
                    object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                    // If there aren't any Copyright attributes, return an empty string
                    if (attributes.Length == 0)
                        return string.Empty;
                    // If there is a Copyright attribute, return its value
                    return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
                }
                catch (System.NullReferenceException ex)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Get the assembly attribute company. AssemblyCompanyAttribute
        /// </summary>
        public static string Company
        {
            get
            {
                try
                {
                    // Get all Company attributes on this assembly
                    object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                    // If there aren't any Company attributes, return an empty string
                    if (attributes.Length == 0)
                        return string.Empty;
                    // If there is a Company attribute, return its value
                    return ((AssemblyCompanyAttribute)attributes[0]).Company;
                }
                catch (System.NullReferenceException ex)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets the AssemblyProduct and AssemblyVersion to a string with the " -- v" sign in between.
        /// </summary>
        public static string ProductAndVersion
        {
            get
            {
                // When attributes are missing, this still has the separator, so it can read " --
                // v" with empty parts on either side.
                return AssemblyInformation.Product + " -- v" + AssemblyInformation.Version;
            }
        }

        /// <summary>
        /// Defines the software edition.
        /// </summary>
        public enum SoftwareEdition
        {
            Lite,
            Standard,
            Professional
        }

        /// <summary>
        /// Gets the AssemblyTitle and find out what AssemblyInformation.SoftwareEdition that should be returned.
        /// </summary>
        public static SoftwareEdition Edition
        {
            get
            {
                string title = AssemblyInformation.Title;
                // The checks run in order: "Lite" wins over "Standard" if both appear,
                // case-sensitively. Any other title, including an empty one, is Professional.
                if (title.Contains("Lite"))
                {
                    return SoftwareEdition.Lite;
                }
                else if (title.Contains("Standard"))
                {
                    return SoftwareEdition.Standard;
                }
                else
                {
                    return SoftwareEdition.Professional;
                }
            }
        }
    }
}
