/*
 * A notification model for data binding with a message, id, image URL and title. Each property
 * raises PropertyChanged when set to a new value, so bound views refresh.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace zenteVo
{
    public class Notification : INotifyPropertyChanged
    {
    
        #region Private properties

        private string message;
        private int id;
        private string imageUrl;
        private string titl;

        #endregion

        #region Public properties

        public string Message
        {
            get { return message; }
            set
            {
                // Equal values return early, so reassigning the same text raises no event; strings
                // compare by value here.
                if (message == value) return;
                message = value;
                // The name passed must match the property name exactly, or bound targets will not
                // update.
                OnPropertyChanged("Message");
            }
        }

        public int Id
        {
            get { return id; }
            set
            {
                if (id == value) return;
                id = value;
                OnPropertyChanged("Id");
            }
        }

        public string ImageUrl
        {
            get { return imageUrl; }
            set
            {
                if (imageUrl == value) return;
                imageUrl = value;
                OnPropertyChanged("ImageUrl");
            }
        }

        public string Title
        {
            get { return titl; }
            set
            {
                if (titl == value) return;
                titl = value;
                OnPropertyChanged("Title");
            }
        }

        #endregion

        #region Binding Events

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the handler to a local keeps it from becoming null between the check and the
            // call if the last subscriber leaves on another thread.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
