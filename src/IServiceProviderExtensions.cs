/*
 * Adds typed service lookups: one requests and casts to T, the other requests by T but casts to K;
 * either yields null when the result is not that type.
 */
using System;

using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System.ComponentModel.Design;

namespace GuidanceExplorerAddIn
{
    public static class IServiceProviderExtensions
    {
        public static T GetService<T>(this IServiceProvider serviceProvider) where T:class
        {
            return serviceProvider.GetService(typeof(T)) as T;
        }

        public static K GetService<T, K>(this IServiceProvider serviceProvider) where K: class
        {
            return serviceProvider.GetService(typeof(T)) as K;
        }
    }
}
