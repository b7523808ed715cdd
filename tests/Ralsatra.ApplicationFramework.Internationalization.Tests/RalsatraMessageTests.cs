namespace Ralsatra.ApplicationFramework.Internationalization.Tests
{
    using System.Globalization;
    using System.Linq;
    using Xunit;

    public class RalsatraMessageTests
    {
        [Fact]
        public void MessageShowsItsResourceTextWithItsArguments()
        {
            var message = new RalsatraMessage(TestMessages.Greeting_Format, "Ada", 2.25);

            Assert.Equal("Hello Ada, you have 2.3 points.", message.ToString(CultureInfo.InvariantCulture));
        }

        [Fact]
        public void MessageWithoutArgumentsShowsItsTextUnchanged()
        {
            var message = new RalsatraMessage(TestMessages.Braces_NoArguments);

            Assert.Equal("Use {0} as a placeholder.", message.ToStringUI());
        }

        [Fact]
        public void ToStringUIWithIdAddsTheMessageId()
        {
            var message = new RalsatraMessage(TestMessages.Braces_NoArguments);

            Assert.Equal("Use {0} as a placeholder. (4712)", message.ToStringUIWithId());
        }

        [Fact]
        public void FixedValueMessageShowsItsValueAndHasNoId()
        {
            var message = RalsatraMessage.CreateMessageWrapperForFixedValue("Rotor {0}");

            Assert.Equal("Rotor {0}", message.ToString(CultureInfo.InvariantCulture));
            Assert.Null(message.MessageId);
        }

        [Fact]
        public void CompositeMessageShowsItsPartsOnePerLine()
        {
            var message = new CompositeRalsatraMessage(new RalsatraMessageBase[]
                {
                    new FixedValueRalsatraMessage("File not found."),
                    new RalsatraMessage(TestMessages.Braces_NoArguments)
                });

            Assert.Equal(new[] { "File not found.", "Use {0} as a placeholder." }, message.ToStringUI().Split('\n').Select(line => line.TrimEnd('\r')));
            Assert.Equal(TestMessages.Braces_NoArguments, message.MessageId);
        }

        [Fact]
        public void EnumValueWithDisplayNameShowsItsResourceTextAndOtherValuesTheirName()
        {
            var translator = new EnumTranslator<Fruit>();

            Assert.Equal("Green apple", translator.Translate(Fruit.Apple).Translation.ToStringUI());
            Assert.Equal("Pear", translator.Translate(Fruit.Pear).Translation.ToStringUI());
        }
    }
}
