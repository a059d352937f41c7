/*
 * Holds two base URIs for subclasses; the one-argument constructor leaves NewUrl null, and private
 * setters fix both at construction.
 */
namespace Galnolio.DataAccess
{
    using System;

    public class WebRepository
    {
        public WebRepository(Uri url) : this(url, null)
        {
        }

        public WebRepository(Uri url, Uri newUrl)
        {
            this.Url = url;
            this.NewUrl = newUrl;
        }

        protected Uri Url { get; private set; }

        protected Uri NewUrl { get; private set; }
    }
}
