using System;
using System.Collections.Generic;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Xunit;

namespace Ralsatra.ApplicationFramework.Foundation.Tests
{
    /// <summary>
    /// Deep copies and deep comparison of model objects.
    /// </summary>
    public class CloneBaseTests
    {
        [Fact]
        public void CloneCopiesTheGraphAndCloneWithoutPersistenceInformationDropsTheIds()
        {
            var child = new Node { Id = 7, Name = "child" };
            var root = new Node { Id = 3, Name = "root", Children = new List<Node> { child, child } };
            root.PropertyChanged += (sender, args) => { };

            var copy = (Node)root.Clone();
            var newCopy = (Node)root.CloneWithoutPersistenceInformation();

            Assert.NotSame(root, copy);
            Assert.NotSame(child, copy.Children[0]);
            Assert.Same(copy.Children[0], copy.Children[1]);
            Assert.Equal(7, copy.Children[0].Id);
            Assert.True(root.DeepEquals(copy));
            Assert.Equal(0, newCopy.Id);
            Assert.Equal(0, newCopy.Children[0].Id);
            Assert.Equal("child", newCopy.Children[1].Name);
            Assert.False(root.DeepEquals(newCopy));

            copy.Children[0].Name = "changed";
            Assert.Equal("child", child.Name);
            Assert.False(root.DeepEquals(copy));
        }

        [Fact]
        public void PropertyChangeIsRaisedByPropertyExpression()
        {
            var node = new Node();
            string changed = null;
            node.PropertyChanged += (sender, args) => changed = args.PropertyName;

            node.OnPropertyChanged(x => x.Name);

            Assert.Equal("Name", changed);
        }

        /// <summary>
        /// A model object with children.
        /// </summary>
        private class Node : ObjectModelBase
        {
            public string Name { get; set; }

            public List<Node> Children { get; set; }
        }
    }
}
