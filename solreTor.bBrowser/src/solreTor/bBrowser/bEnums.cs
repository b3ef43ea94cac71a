#pragma warning disable 1591 // Disable missing XML comment warning

namespace solreTor.bBrowser
{
}
