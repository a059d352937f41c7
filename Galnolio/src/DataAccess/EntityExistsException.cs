/*
 * Exception carrying an entity that already exists; Message replaces the base text and is built
 * from the entity's ToString each time it is read.
 */
namespace Galnolio.DataAccess
{
    using System;

    public class EntityExistsException : Exception
    {
        private readonly BaseEntity entity;

        public EntityExistsException(BaseEntity entity)
        {
            this.entity = entity;
        }

        public override string Message
        {
            get
            {
                return string.Format("Entity already exists: {0}", this.entity.ToString());
            }
        }
    }
}
