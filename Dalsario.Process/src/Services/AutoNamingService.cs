/*
 * Checks whether a column of sample names, filled in at the top with blanks after, follows a
 * numeric naming pattern, and fills the blanks from that pattern. IsAutoNamingEnabled first checks
 * where the blank and filled entries sit. It then reads a shared prefix and the numbers after it
 * from the filled names and returns an AutoNamingPattern. GenerateNames takes that pattern and
 * keeps adding names until the list is its original length. The pattern object is the only state
 * passed between the two calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.Infrastructure.DataTypes;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Process.Resources;

namespace Dalsario.Process.Services
{
    public class AutoNamingService : ServiceBase, IAutoNamingService
    {
        /// <summary>
        /// Shared result for every pattern rejection, so all of them carry the same message.
        /// </summary>
        private static readonly AutoNamingPattern InvalidPattern = new AutoNamingPattern 
        { 
            IsInputValid = false, 
            Message = Errors.SampleDetails_AutoNaming_InvalidPattern 
        };

        public AutoNamingService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger) : base(eventAggregator, logger) { }

        public AutoNamingPattern IsAutoNamingEnabled(IList<string> names)
        {
            // Layout check only; the names' content is not looked at until ValidateNamePattern.
            if (!ValidateEmptyNames(names))
            {
                return new AutoNamingPattern { IsInputValid = false, Message = Errors.SampleDetails_AutoNaming_InvalidSelection };
            }

            // Blanks are dropped, so only the filled names' order and values decide the pattern.
            return ValidateNamePattern(names.Where(t => !string.IsNullOrWhiteSpace(t)).ToList());
        }

        public IList<string> GenerateNames(IList<string> names, AutoNamingPattern namingPattern)
        {
            List<string> result;

            // A rejected pattern leaves the caller's list untouched.
            if (!namingPattern.IsInputValid)
            {
                return names;
            }

            // Filled names keep their order and generated names go after them, so blanks in the
            // middle are not filled in place.
            result = names.Where(n => !string.IsNullOrEmpty(n)).Select(n => n).ToList();

            int seed = namingPattern.InitialValue;

            // Cycles through the step list, starting from the last known number, until the result
            // is as long as the input. Example: S1, S2, S4 and two blanks gives steps [1, 2] and
            // start 4, so S5 then S7 are added.
            for (int i = 0; result.Count < names.Count; i = GetNextPatternIndex(namingPattern.NumberingSequence.Count, i))
            {
                int number = seed + namingPattern.NumberingSequence[i];

                result.Add(namingPattern.NamePrefix + number);
                seed = number;
            }

            return result;
        }

        private int GetNextPatternIndex(int sequenceCount, int patternIndex)
        {
            if ((patternIndex + 1) < sequenceCount)
            {
                return patternIndex + 1;
            }

            return 0;
        }

        /// <summary>
        /// Differences between neighbouring numbers, e.g. 1, 2, 4 gives [1, 2]; leading zero steps
        /// from repeated first numbers are removed.
        /// </summary>
        private static IList<int> GetNumberingSequence(List<int> numbers)
        {
            List<int> sequence = new List<int>();

            for (int i = 1; i < numbers.Count; i++)
            {
                sequence.Add(numbers[i] - numbers[i - 1]);
            }

            while (sequence[0] == 0)
            {
                sequence.RemoveAt(0);
            }

            return sequence;
        }

        /// <summary>
        /// Valid only if the first name is filled, at least one name is blank, two filled names are
        /// adjacent, and no filled name between the ends has a blank on both sides.
        /// </summary>
        private static bool ValidateEmptyNames(IList<string> names)
        {
            if (names.All(string.IsNullOrWhiteSpace))
            {
                return false;
            }

            if (names.All(t => !string.IsNullOrWhiteSpace(t)))
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(names.First()))
            {
                return false;
            }

            bool hasNextSample = names.Any(t => !string.IsNullOrWhiteSpace(t) && names.IndexOf(t) < (names.Count - 1) && !string.IsNullOrWhiteSpace(names.ElementAt(names.IndexOf(t) + 1)));

            if (!hasNextSample)
            {
                return false;
            }

            bool newGap = names.Any(t => names.IndexOf(t) > 0 && names.IndexOf(t) < (names.Count - 1) && !string.IsNullOrWhiteSpace(t) && string.IsNullOrWhiteSpace(names.ElementAt(names.IndexOf(t) - 1))
                                    && string.IsNullOrWhiteSpace(names.ElementAt(names.IndexOf(t) + 1)));

            if (newGap)
            {
                return false;
            }

            return true;
        }

        private static AutoNamingPattern ValidateNamePattern(IList<string> nonEmptyNames)
        {
            List<int> numbers;
            bool continueValidation;
            Regex formatRegex = new Regex("");
            List<string> prefixes;
            bool isPrefixEmpty;
            List<int> numbersCount;

            if (!nonEmptyNames.All(t => formatRegex.IsMatch(t)))
            {
                return InvalidPattern;
            }

            // Prefix is the text before the first digit run, and every name must share it.
            prefixes = nonEmptyNames.Select(n => Regex.Split(n, "\\d+").First()).ToList();

            if (!prefixes.TrueForAll(p => p.Equals(prefixes.FirstOrDefault())))
            {
                return InvalidPattern;
            }

            isPrefixEmpty = string.IsNullOrEmpty(prefixes.FirstOrDefault());

            numbers = nonEmptyNames.Select(n => Convert.ToInt32(isPrefixEmpty ? n : n.Replace(prefixes.First(), string.Empty), CultureInfo.InvariantCulture)).ToList();
            // Each distinct number must occur equally often, e.g. A1, A1, A2, A2 passes but A1,
            // A1, A2 does not.
            numbersCount = numbers.GroupBy(n => n).Select(group => group.Count()).ToList();
            continueValidation = numbersCount.TrueForAll(p => p.Equals(numbersCount.FirstOrDefault()));

            if (!continueValidation)
            {
                return InvalidPattern;
            }

            // The numbers must be ascending or descending but not both. All-equal numbers,
            // including a single name, satisfy both and are rejected.
            bool cond1 = numbers.SequenceEqual(numbers.OrderBy(n => n));
            bool cond2 = numbers.SequenceEqual(numbers.OrderByDescending(n => n));

            if (cond1 == cond2)
            {
                return InvalidPattern;
            }

            AutoNamingPattern pattern = new AutoNamingPattern
            {
                IsInputValid = true,
                NumberingSequence = GetNumberingSequence(numbers),
                NamePrefix = prefixes.First(),
                InitialValue = numbers.Last(),
            };

            return pattern;
        }
    }
}
