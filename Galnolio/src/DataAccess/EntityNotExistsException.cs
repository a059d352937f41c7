/*
 * Exception thrown by DatabaseRepository.Update when no row matches the entity's key; Message is
 * built from the entity's ToString when read.
 */
namespace Galnolio.DataAccess
{
    using System;

    public class EntityNotExistsException : Exception
    {
        private readonly BaseEntity entity;

        public EntityNotExistsException(BaseEntity entity)
        {
            this.entity = entity;
        }

        public override string Message
        {
            get
            {
                return string.Format("Entity not exists: {0}", this.entity.ToString());
            }
        }
    }
}
