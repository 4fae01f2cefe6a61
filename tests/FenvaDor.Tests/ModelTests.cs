using System;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using Xunit;

namespace FenvaDor.Tests
{
    public class ModelTests
    {
        [Fact]
        public void CardExpiresAfterTheLastDayOfItsExpiryMonth()
        {
            var lastMonth = DateTime.UtcNow.AddMonths(-1);
            var expired = new Model.Entities.CreditCardRegistration { ExpiryMonth = lastMonth.Month, ExpiryYear = lastMonth.Year };
            var current = new Model.Entities.CreditCardRegistration { ExpiryMonth = DateTime.UtcNow.Month, ExpiryYear = DateTime.UtcNow.Year % 100 };
            var unknown = new Model.Entities.CreditCardRegistration { ExpiryMonth = 13, ExpiryYear = 2020 };

            Assert.True(expired.IsExpired);
            Assert.False(current.IsExpired);
            Assert.False(unknown.IsExpired);
            Assert.Equal("**** **** **** ****", current.DecryptedCardNumber);
        }

        [Fact]
        public void TipIsProvidedUnlessNegativeOrOfTypeNone()
        {
            Assert.True(new TipInfo { Amount = 0, TipType = TipType.Amount }.IsProvided);
            Assert.False(new TipInfo { Amount = -1, TipType = TipType.Amount }.IsProvided);
            Assert.False(new TipInfo { Amount = 5, TipType = TipType.None }.IsProvided);
        }
    }
}
