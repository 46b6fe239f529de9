/*
 * Checks lookup, replacement, deletion and flush in InMemoryRepository on items keyed by int. Each
 * test gets a fresh, empty repository.
 */
using System;
using System.Linq;
using Dalsavik.IM.Engine.DataStore;
using Xunit;

namespace Dalsavik.IM.Tests
{
    public class InMemoryRepositoryTests
    {
        private class Item : IHasKey<int>
        {
            public int Key { get; set; }
        }

        private readonly InMemoryRepository<int, Item> m_repository = new InMemoryRepository<int, Item>();

        [Fact]
        public void Find_returns_stored_values_and_skips_unknown_keys()
        {
            Item one = new Item { Key = 1 }, two = new Item { Key = 2 };
            m_repository.Add(new[] { one, two });

            Assert.Same(two, m_repository.FindById(2));
            Assert.Null(m_repository.FindById(3));
            // Key 3 is unknown, so FindByIds returns only the item for key 1, with no null in
            // place of 3.
            Assert.Equal(new[] { one }, m_repository.FindByIds(new[] { 1, 3 }));
            Assert.Same(two, m_repository.FindBy(x => x.Key > 1));
            Assert.Null(m_repository.FindBy(x => x.Key > 2));
        }

        [Fact]
        public void Adding_a_value_with_a_stored_key_replaces_it()
        {
            Item first = new Item { Key = 1 }, second = new Item { Key = 1 };
            m_repository.Add(first);
            m_repository.Add(second);

            // Both items have key 1, so the second overwrites the first and leaves a single entry.
            Assert.Same(second, m_repository.FindAll().Single());
        }

        [Fact]
        public void Delete_by_value_key_or_keys_and_flush()
        {
            m_repository.Add(Enumerable.Range(1, 5).Select(i => new Item { Key = i }).ToList());
            var all = m_repository.FindAll();

            m_repository.Delete(m_repository.FindById(1));
            m_repository.Delete(2);
            // Key 9 was never stored, so deleting it has no effect.
            m_repository.Delete(new[] { 3, 4, 9 });

            Assert.Equal(new[] { 5 }, m_repository.FindAll().Select(x => x.Key));
            // all was taken before the deletes yet still counts 5, so FindAll returns a copy
            // rather than a live view of the store.
            Assert.Equal(5, all.Count());
            m_repository.Flush();
            Assert.Empty(m_repository.FindAll());
        }
    }
}
