/*
 * Builds a window whose RadGridView gets sample Person rows and lookup lists for its first two
 * columns when a button is clicked. The grid stays empty until then. Each Person stores only
 * integer keys: CountryID matches Country.ID and CustomerTypeID matches Customer.Id in those
 * lists. Person raises PropertyChanged only when a setter receives a value different from the
 * stored one.
 */
namespace ComboBoxColumnDemo
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;

    using Telerik.Windows.Controls;
    using Telerik.Windows.Data;
    
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        #region Constructors

        public Window1()
        {
            this.InitializeComponent();
        }
        #endregion

        /// <summary>
        /// The first two grid columns must be GridViewComboBoxColumn instances. Otherwise the as
        /// cast yields null and the assignment throws a NullReferenceException.
        /// </summary>
        private void BindGridToData()
        {
            // Every call creates a new collection of rows, so values edited in the grid are
            // replaced with the sample data again.
            this.RadGridView1.ItemsSource = Person.GetSampleObservableCollectionOfPersons();
            (this.RadGridView1.Columns[0] as GridViewComboBoxColumn).ItemsSource = GetCountries();
            (this.RadGridView1.Columns[1] as GridViewComboBoxColumn).ItemsSource = GetSampleListOfCustomers();
        }

        /// <summary>
        /// Ids 0 through 3 cover every CustomerTypeID used by the sample persons, which range from
        /// 1 to 3, so Type1 starts out unused.
        /// </summary>
        private IEnumerable<Customer> GetSampleListOfCustomers()
        {
            var customers = new List<Customer>();
            customers.Add(new Customer { Id = 0, Value = "Type1" });
            customers.Add(new Customer { Id = 1, Value = "Type2" });
            customers.Add(new Customer { Id = 2, Value = "Type3" });
            customers.Add(new Customer { Id = 3, Value = "Type4" });
            return customers;
        }

        /// <summary>
        /// Returns the non-generic IEnumerable, which ItemsSource accepts. Its IDs 0 through 2
        /// match the CountryID values 0 through 2 given to the sample persons.
        /// </summary>
        private IEnumerable GetCountries()
        {
            var countries = new List<Country>();
            countries.Add(new Country { ID = 0, Name = "USA" });
            countries.Add(new Country { ID = 1, Name = "USSR" });
            countries.Add(new Country { ID = 2, Name = "Italy" });
            return countries;
        }

        private void Grid_CellEditEnded(object sender, GridViewCellEditEndedEventArgs e)
        {
        }

        private void Grid_BeginningEdit(object sender, Telerik.Windows.Controls.GridViewBeginningEditRoutedEventArgs e)
        {
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Binding runs on each click, not in the constructor, so every click reloads the rows
            // and both lookup lists.
            this.BindGridToData();
        }
    }

    public class Country
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    public class Customer
    {
        public int Id { get; set; }
        public string Value { get; set; }
    }

    public class Person : INotifyPropertyChanged
    {
        private string firstName;
        private string lastName;
        private int countryID;
        public event PropertyChangedEventHandler PropertyChanged;
        private int customerTypeID;

        public Person(int countryID, int customerType, string firstName, string lastName)
        {
            this.countryID = countryID;
            this.firstName = firstName;
            this.lastName = lastName;
            // Assigned through the setter, unlike the other fields. No handler can be attached
            // during construction, so nothing is notified.
            this.CustomerTypeID = customerType;
        }

        public int CountryID
        {
            get
            {
                return countryID;
            }
            set
            {
                // The check stops a notification when the value does not change. For example,
                // setting 2 on Peter, whose CountryID is already 2, raises nothing.
                if (this.countryID != value)
                {
                    this.countryID = value;
                    this.OnPropertyChanged("CountryID");
                }
            }
        }

        public int CustomerTypeID
        {
            get
            {
                return customerTypeID;
            }
            set
            {
                if (this.customerTypeID != value)
                {
                    this.customerTypeID = value;
                    this.OnPropertyChanged("CustomerTypeID");
                }
            }
        }

        public string FirstName
        {
            get
            {
                return firstName;
            }
            set
            {
                // For strings, != compares the text rather than the reference, so assigning an
                // equal string raises no event.
                if (this.firstName != value)
                {
                    this.firstName = value;
                    this.OnPropertyChanged("FirstName");
                }
            }
        }

        public string LastName
        {
            get
            {
                return lastName;
            }
            set
            {
                if (this.lastName != value)
                {
                    this.lastName = value;
                    this.OnPropertyChanged("LastName");
                }
            }
        }

        public static ObservableCollection<Person> GetSampleObservableCollectionOfPersons()
        {
            var persons = new ObservableCollection<Person>();
            // As a worked example, John gets CountryID 0, which is USA, and CustomerTypeID 1,
            // which is Type2.
            persons.Add(new Person(0, 1, "John", "Smith"));
            persons.Add(new Person(1, 2, "Jane", "Smith"));
            persons.Add(new Person(2, 3, "Peter", "Smith"));
            return persons;
        }

        private void OnPropertyChanged(string property)
        {
            // PropertyChanged is null while nothing has subscribed, so the check prevents a
            // NullReferenceException when no handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
