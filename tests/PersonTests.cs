/*
 * Tests check that Person raises PropertyChanged for a property only when its value actually
 * changes, and that the sample collection holds three rows whose ids fall within fixed ranges.
 */
namespace ComboBoxColumnDemo.Tests
{
    using System.Collections.Generic;
    using System.Linq;

    using Xunit;

    public class PersonTests
    {
        [Fact]
        public void EditingACellRaisesPropertyChangedOnlyOnARealChange()
        {
            var person = new Person(0, 1, "John", "Smith");
            var raised = new List<string>();
            person.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            // Assigning each property the value it already holds must raise no notification.
            person.CountryID = 0;
            person.CustomerTypeID = 1;
            person.FirstName = "John";
            person.LastName = "Smith";
            Assert.Empty(raised);

            // Each new value must raise exactly one notification, named after its property and in
            // assignment order, and be stored.
            person.CountryID = 2;
            person.CustomerTypeID = 3;
            person.FirstName = "Jane";
            person.LastName = "Doe";
            Assert.Equal(new[] { "CountryID", "CustomerTypeID", "FirstName", "LastName" }, raised);
            Assert.Equal((2, 3, "Jane", "Doe"), (person.CountryID, person.CustomerTypeID, person.FirstName, person.LastName));
        }

        [Fact]
        public void SampleRowsHoldIdsThatTheDropDownListsHold()
        {
            var persons = Person.GetSampleObservableCollectionOfPersons();

            Assert.Equal(3, persons.Count);
            // Assert.InRange is inclusive, so country ids must lie in 0 to 2 and customer type ids
            // in 0 to 3.
            Assert.All(persons, p => Assert.InRange(p.CountryID, 0, 2));
            Assert.All(persons, p => Assert.InRange(p.CustomerTypeID, 0, 3));
            Assert.Equal(new[] { "John", "Jane", "Peter" }, persons.Select(p => p.FirstName));
        }
    }
}
