namespace Ralsatra.ApplicationFramework.Internationalization.Tests
{
    using System.Resources;

    /// <summary>
    /// Resource class of the test texts in TestMessages.resx, shaped like the designer classes of
    /// the parts: a static ResourceManager and the message keys.
    /// </summary>
    internal static class TestMessages
    {
        private static readonly ResourceManager resourceManager =
            new ResourceManager("Ralsatra.ApplicationFramework.Internationalization.Tests.TestMessages", typeof(TestMessages).Assembly);

        internal static ResourceManager ResourceManager
        {
            get { return resourceManager; }
        }

        internal static readonly MessageKey Greeting_Format = new MessageKey(ResourceManager, "Greeting_Format", 4711);

        internal static readonly MessageKey Braces_NoArguments = new MessageKey(ResourceManager, "Braces_NoArguments", 4712);
    }

    /// <summary>
    /// An enum of which one value has a display name.
    /// </summary>
    public enum Fruit
    {
        [EnumDisplayName("Enum_Fruit_Apple", typeof(TestMessages))]
        Apple,

        Pear
    }
}
