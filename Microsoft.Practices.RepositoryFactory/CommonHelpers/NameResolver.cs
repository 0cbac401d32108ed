using System;
using System.Globalization;

namespace Microsoft.Practices.RepositoryFactory.CommonHelpers
{
	public static class NameResolver
	{
		/// <summary>
		/// Returns the folder for an entity's artifacts: the entity namespace plus
		/// "&lt;entityName&gt;RepositoryArtifacts", with the prefix shared with the data access
		/// namespace removed. E.g. Company.Data.Entities, Company.Data.Access and Customer give
		/// Entities.CustomerRepositoryArtifacts.
		/// </summary>
		public static string ResolveFolderName(string entitiesNamespace, string dataAccessNamespace, string entityName)
		{
			string commonPrefix = GetCommonPrefix(entitiesNamespace, dataAccessNamespace);
			
			string entityNamespace = string.Format(CultureInfo.InvariantCulture, "{0}.{1}RepositoryArtifacts",
					entitiesNamespace, entityName);
			
			//Remove the common prefix
			if (!string.IsNullOrEmpty(commonPrefix))
			{
				entityNamespace = entityNamespace.Substring(commonPrefix.Length);
				// When both namespaces are equal, the prefix has no trailing dot, so a leading dot
				// remains here and is stripped.
				if (entityNamespace.StartsWith(".", StringComparison.InvariantCultureIgnoreCase))
				{
					entityNamespace = entityNamespace.Substring(1, entityNamespace.Length - 1);
				}
			}
			return entityNamespace;
		}

		public static string ResolveNamespace(string entitiesNamespace, string dataAccessNamespace, string entityName)
		{
			string resolvedFolder = ResolveFolderName(entitiesNamespace, dataAccessNamespace, entityName);

			// Continuing the example, the result is
			// Company.Data.Access.Entities.CustomerRepositoryArtifacts.
			return string.Format(CultureInfo.InvariantCulture, "{0}.{1}",
					dataAccessNamespace, resolvedFolder);
		}

		private static string GetCommonPrefix(string entitiesNamespace, string dataAccessNamespace)
		{
			string resultValue = string.Empty;
			bool done = false;
        
			int nextDot = -1;

			//If same exact namespace there is no need to check the fastidious way
			if (string.Compare(entitiesNamespace, dataAccessNamespace, true) != 0)
			{
				//Look for the next dot
				while (!done)
				{
					// The prefix grows one dotted segment at a time, keeping the trailing dot,
					// while the data access namespace still starts with it. E.g.
					// Company.Data.Entities against Company.Data.Access stops at "Company.Data.".
					nextDot = entitiesNamespace.Substring(resultValue.Length).IndexOf('.');
					if (nextDot != -1)
					{
						//Take the substring from 0 to next dot
						string newPrefix = entitiesNamespace.Substring(0, (nextDot + resultValue.Length + 1));
						//If dataaccess starts with it
						if (dataAccessNamespace.StartsWith(newPrefix, StringComparison.Ordinal))
						{
							resultValue = newPrefix;
						}
						else
						{
							done = true;
						}
					}
					else
					{
						done = true;
					}
				}
			}
			else
			{
				resultValue = dataAccessNamespace;
			}
			return resultValue;
		}
	}
}
