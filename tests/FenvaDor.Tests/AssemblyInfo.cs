using Xunit;

// Tests share static state (MessagingCenter, Device.Instance, SimpleIoc, the platform stand-in).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
